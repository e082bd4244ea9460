/*
 * Tracks, for one branch point, which candidates from a list have been tried, handing them out in
 * list order; an entry that has used up its list removes itself from the shared static list 指手分岐連.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FmView3 {
    class Cls異常指手 {
        public static Int32 試行回数 { get; set; }
        public Int32 分岐進行 { get; set; }
        public List<Int32> 移動元候補連 { get; set; }
        public List<Int32> 移動元試行連 { get; set; } = new List<Int32>();
        public static List<Cls異常指手> 指手分岐連 { get; set; } = new List<Cls異常指手>();

        /// <summary>
        /// The list must not be empty: its first candidate is counted as tried at once, so the
        /// first call to 移動元候補取得 returns the second candidate.
        /// </summary>
        public Cls異常指手(Int32 a進行, List<Int32> a候補連) {
            分岐進行 = a進行;
            移動元候補連 = a候補連;
            移動元試行連.Add(移動元候補連[0]);
        }

        public Int32 移動元候補取得() {
            if (移動元試行連.Count >= 移動元候補連.Count) {   // すべて試行済み
                指手分岐連.Remove(this);
                return -1;
            } 
            Int32 i移動元 = 移動元候補連[移動元試行連.Count];
            移動元試行連.Add(i移動元);
            return i移動元;
        }

    }
}
