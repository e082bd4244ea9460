using System.Collections.Generic;
using static FmView3.Enm駒CD;
using static FmView3.Enm指手種;
using static FmView3.Enm手番;
using static FmView3.Utl;

namespace FmView3 {

// Cls局面()
internal class Cls局面 {
    /// <summary>
    /// The parameterless constructor leaves 進行 at -1 and 盤面 as an empty array, not null.
    /// </summary>
    public int 進行 { get; } = -1;
    public Enm手番 手番 { get; set; }
    public Enm駒CD[] 盤面 { get; } = new Enm駒CD[0];  // 0:space
    public Dictionary<Enm駒CD, int> 攻方持駒 { get; } = new Dictionary<Enm駒CD, int>();
    public Dictionary<Enm駒CD, int> 受方持駒 { get; } = new Dictionary<Enm駒CD, int>();
    public int 影位置 { get; }   // 0 < 影位置 < 81 or 影位置=0:影なし
    /// <summary>
    /// An empty array means there is no board info, and 元位置候補生成 then skips the マドラシ filter.
    /// </summary>
    public Enm盤情報[] 盤情報 { get; set; } = new Enm盤情報[0];
    public Cls局面() {}

    // Cls局面(int a進行, Enm手番 a手番, Enm駒CD[] a盤面, Dictionary<Enm駒CD, int> a攻方持駒, Dictionary<Enm駒CD, int> a受方持駒, int a影位置) 
    public Cls局面(int a進行, Enm手番 a手番, Enm駒CD[] a盤面, Dictionary<Enm駒CD, int> a攻方持駒, Dictionary<Enm駒CD, int> a受方持駒, int a影位置) {
        進行 = a進行;
        手番 = a手番;
        盤面 = a盤面;
        攻方持駒 = a攻方持駒;
        受方持駒 = a受方持駒;
        影位置 = a影位置;
    }

    // 駒転(Enm駒CD p駒CD) 
    private static Enm駒CD 駒転(Enm駒CD p駒CD) {
        // Codes above 108 move down by 54 and all others move up by 54, so 120 becomes 66, 60
        // becomes 114, and 108 itself becomes 162.
        if ((int)p駒CD > 108) {
            return p駒CD - 54;
        } else {
            return p駒CD + 54;
        }
    }

}  // ]Class【局面】

}
