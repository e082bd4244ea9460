/*
 * Holds one sequence's title, raw move and position text, parsed moves and positions, and move
 * total; 逆算手数 recounts moves of kind 逆算 on every read.
 */
using System.Collections.Generic;
using System.Linq;

namespace FmView3 {

// Cls手順(string aタイトル="") 
internal class Cls手順 {
    public string タイトル { get; set; }
    public List<string> 生指手連 { get; set; } = new List<string>();  // 解説付きの場合、指手から簡易局面が出来る。
    public List<List<string>> 生局面連 { get; set; } = new List<List<string>>();
    public List<Cls指手> 指手連 { get; set; } = new List<Cls指手>();
    public List<Cls局面> 局面連 { get; set; } = new List<Cls局面>();
    public int 総手数 { get; set; }
    public Enm棋譜形式 棋譜形式 { get; set; }

    // 逆算手数() 
    public int 逆算手数 {
        get {
            return this.指手連.Count(x => x.指手種 == Enm指手種.逆算);
        } 
    }

    // Cls手順(string aタイトル="") 
    public Cls手順(string aタイトル="") {
        this.タイトル = aタイトル;
    }
}

}
