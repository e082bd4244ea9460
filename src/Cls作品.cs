/*
 * Turns one problem's header fields, board rows, hand rows and raw move lines into one or more
 * move sequences, each holding parsed moves and the position after every move. 作画用変換 splits the
 * raw lines into sequences, builds the piece dictionaries and the starting position, then parses
 * each sequence in turn. 指手連, 局面連 and 総手数 all read through 処理中手順, so every method that uses them
 * works on whichever sequence 処理中手順番号 currently selects. The remaining methods draw pictures
 * through Stc作画, compare problems, and write fm, XML or text output through Stc入出力.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using static FmView3.Utl;

namespace FmView3 {

// Cls作品(string a入力形式) 一つの作品。抽出した文字列から、作画用変換で各手順の指手と局面を求める。
internal partial class Cls作品 {
    // 形式ごとの棋譜の正規表現（先に全指手が合う形式を採る。どれにも合わなければ混合）
    static readonly (Enm棋譜形式 形式, string 正規表現)[] 通常形式連 = {
        (Enm棋譜形式.正規, Cls指手.Re伝統棋譜), (Enm棋譜形式.FMZA, Cls指手.ReFmza棋譜), (Enm棋譜形式.FM, Cls指手.ReFm棋譜),
        (Enm棋譜形式.NFM, Cls指手.ReNfm棋譜), (Enm棋譜形式.チェス, Cls指手.Reチェス棋譜), (Enm棋譜形式.新FM, Cls指手.Re新Fm棋譜) };
    static readonly (Enm棋譜形式 形式, string 正規表現)[] ボカスカ形式連 = {
        (Enm棋譜形式.ボカスカ正規, Cls指手.Reボカスカ伝統棋譜), (Enm棋譜形式.ボカスカFMZA, Cls指手.ReボカスカFmza棋譜),
        (Enm棋譜形式.ボカスカチェス, Cls指手.Reボカスカチェス棋譜) };
    static readonly (Enm棋譜形式 形式, string 正規表現)[] 衝立形式連 = {
        (Enm棋譜形式.衝立正規, Cls指手.Re衝立伝統棋譜), (Enm棋譜形式.衝立FMZA, Cls指手.Re衝立Fmza棋譜), (Enm棋譜形式.衝立チェス, Cls指手.Re衝立チェス棋譜) };
    /// <summary>
    /// Caps the retries in 手順解析. A sequence is parsed at most once plus 100 retries before a 中断
    /// move is appended.
    /// </summary>
    const int 試行上限 = 100;

    readonly string 入力形式;
    /// <summary>
    /// This is set only by 継続図取得(int, Size) and keeps its default zero size until that overload is
    /// called. Every other drawing call reuses the last stored value.
    /// </summary>
    Size 作画サイズ;  // 画面の大きさに合わせた図の最小の大きさ

    public string プログラム { get; set; } = "";
    public string タイトル行 { get; set; } = "";
    public string ルール条件手数行 { get; set; } = "";
    public string ルール { get; set; } = "";
    public string 逆算ルール { get; set; } = "";
    public string 条件 { get; set; } = "";
    public string 後置条件 { get; set; } = "";
    public int 指定手数 { get; set; }
    public int 第2指定手数 { get; set; }
    public int 指定逆算手数 { get; set; }
    public int 盤筋数 { get; set; } = 9;
    public int 盤段数 { get; set; } = 9;
    public List<string> 盤面行 { get; set; } = new List<string>();
    public string 攻方持駒行 { get; set; } = "";
    public string 受方持駒行 { get; set; } = "";   // "" と「残り全部」は残りの駒全部
    public List<string> オプション行 { get; } = new List<string>();
    public List<string> 手順行 { get; } = new List<string>();
    public List<List<string>> 手順局面行 { get; } = new List<List<string>>();
    public string 攻王面 { get; set; } = "";
    public string 受王面 { get; set; } = "";
    public string 攻成面 { get; set; } = "";
    public string 受成面 { get; set; } = "";

    public Dictionary<Enm駒ID, Cls駒基礎> 駒基礎辞書 { get; } = Cls駒基礎.基本駒辞書生成();
    public Dictionary<string, Cls駒基礎[]> 駒定義辞書 { get; } = new Dictionary<string, Cls駒基礎[]>();
    public List<string> 駒定義行 { get; } = new List<string>();
    public Dictionary<Enm駒CD, Cls駒適用> 駒適用辞書 { get; private set; } = new Dictionary<Enm駒CD, Cls駒適用>();
    public List<Cls駒適用> 指手駒連 { get; private set; } = new List<Cls駒適用>();

    /// <summary>
    /// Starts with one empty sequence, so 処理中手順 and index 0 exist even before parsing. 手順行分割 fills
    /// this entry first and appends any further sequences.
    /// </summary>
    public List<Cls手順> 手順連 { get; } = new List<Cls手順> { new Cls手順() };
    public int 処理中手順番号 { get; set; }
    /// <summary>
    /// The number is clamped to the range 1..Count, so 0 selects the first sequence and a number
    /// past the end selects the last. For example, with 3 sequences both 0 and 5 are valid, giving
    /// 手順連[0] and 手順連[2].
    /// </summary>
    public Cls手順 処理中手順 => 手順連[Math.Max(1, Math.Min(処理中手順番号, 手順連.Count)) - 1];
    public List<Cls指手> 指手連 => 処理中手順.指手連;
    public List<Cls局面> 局面連 => 処理中手順.局面連;
    public int 総手数 => 処理中手順.総手数;

    public bool 標準駒組Q { get; private set; }
    public bool 受方持駒表示切替Q { get; private set; }
    /// <summary>
    /// Uses integer division. On 9 ranks, 攻成段 is 3 and 受成段 is 9-3+1 = 7; on 5 ranks they are 1 and
    /// 5.
    /// </summary>
    public int 攻成段 => 盤段数 / 3;
    public int 受成段 => 盤段数 - 盤段数 / 3 + 1;
    public Cls作画仕様 作画仕様 { get; set; } = new Cls作画仕様();

    // Cls作品(string a入力形式) 
    public Cls作品(string a入力形式) {
        入力形式 = a入力形式;
    }

    // Cls作品(string a入力形式, string aプログラム) 
    public Cls作品(string a入力形式, string aプログラム) : this(a入力形式) {
        プログラム = aプログラム;
    }

    // Cls作品(Enm棋譜形式 a棋譜形式) 作品がないときの疑似作品（局面がないので空の盤を描く）
    public Cls作品(Enm棋譜形式 a棋譜形式) {
        処理中手順.棋譜形式 = a棋譜形式;
    }

    // 作画用変換() 手順を分け、駒を適用し、各手順の指手と局面を求める。
    public void 作画用変換() {
        // The split must come first, so that 手順連[0] exists with its raw lines before its title is
        // filled in.
        手順行分割();
        if (手順連[0].タイトル == "") 手順連[0].タイトル = タイトル行;
        // The piece application dictionary must be built before 初期局面生成, because 盤駒面辞書生成, 持駒生成 and
        // 元駒CD all read it.
        駒適用辞書 = 条件.Contains("京都") ? Cls駒適用.京都将棋駒辞書生成(駒基礎辞書, 盤筋数, 盤段数) : Cls駒適用.基本駒辞書生成(this);
        Cls駒適用.駒適用辞書拡張(駒適用辞書, 駒基礎辞書, 盤筋数, 盤段数);
        // Keeps the entries whose board code equals their neutral code, excluding the empty
        // square. 持駒生成 looks hand pieces up by face in this list.
        指手駒連 = 駒適用辞書.Values.Where(x => x.盤駒CD == x.駒CD && x.駒CD != Enm駒CD.空).ToList();
        // One starting position object is built and passed to every sequence. Each move creates a
        // new position, so this object is shared but never changed by 指手適用.
        Cls局面 v初期局面 = 初期局面生成();
        for (int k = 1; k <= 手順連.Count; k++) {
            処理中手順番号 = k;
            手順解析(v初期局面);
        }
        // Selects the first sequence again for display once all sequences are parsed.
        処理中手順番号 = 1;
    }

    // 手順行分割() FDB・XML・柿木の手順行を、まで行ごとに手順に分ける。
    void 手順行分割() {
        Cls手順 v手順 = 手順連[0];
        // End marker lines such as ／作意終了 are dropped. A line containing まで or 迄 closes the current
        // sequence, and the next kept line opens a new one. For example, lines "A", "B まで", "C"
        // give two sequences: [A, B まで] and [C].
        foreach (string v行 in 手順行.Where(x => Not(Regex.IsMatch(x, "^／(作意|作品|詰将棋)終了")))) {
            if (v手順 == null) {
                v手順 = new Cls手順(タイトル行);
                手順連.Add(v手順);
            }
            v手順.生指手連.Add(v行);
            if (Regex.IsMatch(v行, "まで|迄")) v手順 = null;
        }
    }

    // 指手語分割(List<string> a生指手連) 生指手の行を一手ずつの語にする。
    static List<string> 指手語分割(List<string> a生指手連) {
        var o語連 = new List<string>();
        foreach (string v行 in a生指手連) {
            // Splits on ASCII and full-width spaces and strips a leading ▲, △ or ▽ from each word.
            foreach (string v語 in Regex.Split(v行.Trim(), @"[\s\u3000]+").Select(x => x.TrimStart('▲', '△', '▽'))) {
                // The first word starting with まで/迄 or 以下 ends the list at once, so later words
                // and lines are ignored. A 以下 word is stored as 中断.
                if (v語.StartsWith("まで") || v語.StartsWith("迄")) { o語連.Add(v語); return o語連; }
                if (v語.StartsWith("以下")) { o語連.Add("中断"); return o語連; }
                if (v語 != "" && v語 != "以上") o語連.Add(v語);
            }
        }
        return o語連;
    }

    /// <summary>
    /// Requires the first regex match to cover the whole word, so a pattern that matches only part
    /// of the word fails.
    /// </summary>
    static bool 全一致P(string a語, string a正規表現) => Regex.Match(a語, a正規表現).Value == a語;

    // 手順解析(Cls局面 a初期局面) 処理中手順の棋譜形式を決め、指手を解析する。分岐があれば試し直す。
    void 手順解析(Cls局面 a初期局面) {
        List<string> v語連 = 指手語分割(処理中手順.生指手連);
        // The index of the ／ separator between retro and forward moves, or -1 when there is none.
        int v区切 = v語連.IndexOf("／");
        // With no separator this becomes Take(0), and All on an empty list gives true. The flag is
        // harmless then, because no word reaches the retro branch of 指手列解析.
        bool vFmza逆算Q = v語連.Take(Math.Max(v区切, 0)).All(x => 全一致P(x, Cls指手.ReFmza逆算棋譜));
        var (v形式連, v混合) = 条件.Contains("ボカスカ") ? (ボカスカ形式連, Enm棋譜形式.ボカスカ混合)
            : 条件.Contains("衝立") ? (衝立形式連, Enm棋譜形式.衝立混合) : (通常形式連, Enm棋譜形式.FM混合);
        // Only forward words decide the format; ending words starting with まで, 迄 or 中断 are
        // skipped. An empty list makes All true, so the first format of the family is chosen.
        var v判定語連 = v語連.Skip(v区切 + 1).Where(x => Not(Regex.IsMatch(x, "^(まで|迄|中断)"))).ToList();
        // FirstOrDefault on a tuple array yields a default tuple with a null pattern when nothing
        // matches. That is why the next line tests 正規表現 against null and falls back to the
        // family's mixed format.
        var v一致 = v形式連.FirstOrDefault(f => v判定語連.All(x => 全一致P(x, f.正規表現)));
        処理中手順.棋譜形式 = v一致.正規表現 != null ? v一致.形式 : v混合;
        if (処理中手順.棋譜形式 == Enm棋譜形式.FM && 入力形式 == "柿木") 処理中手順.棋譜形式 = Enm棋譜形式.柿木;

        // The branch list and retry count are static and shared, so they are reset for each
        // sequence before its first attempt.
        Cls異常指手.指手分岐連.Clear();
        Cls異常指手.試行回数 = 0;
        for (; ; ) {
            try {
                指手列解析(v語連, v区切, vFmza逆算Q, v形式連, a初期局面);
                break;
            } catch (Exc指手例外 ex) {
                // The sequence stops with a 中断 move in three cases: the exception message is "-1",
                // no branches are recorded, or the count passes 試行上限. Otherwise the loop runs
                // 指手列解析 again from the starting position, because it clears both lists first.
                if (ex.Message == "-1" || Cls異常指手.指手分岐連.Count == 0 || ++Cls異常指手.試行回数 > 試行上限) {
                    // The 中断 move takes the next index and is parsed against the last move, but no
                    // position is added for it.
                    var v中断 = new Cls指手("中断", 指手連.Count);
                    v中断.伝統指手解析("中断", 指手連.Last(), this);
                    指手連.Add(v中断);
                    break;
                }
            }
        }
        // まで and 中断 moves get no position, so 指手連 can be one longer than 局面連. For example, words
        // [７六歩, まで] give 3 moves (dummy, 76歩, まで) and 2 positions, so 総手数 is 1.
        処理中手順.総手数 = 局面連.Count - 1;
    }

    // 指手列解析(...) 指手を一手ずつ解析し、その指手を適用した局面を加える（解析は一つ前の局面を読む）。
    void 指手列解析(List<string> a語連, int a区切, bool aFmza逆算Q, (Enm棋譜形式 形式, string 正規表現)[] a形式連, Cls局面 a初期局面) {
        指手連.Clear();
        局面連.Clear();
        // Index 0 of both lists holds the dummy move and the starting position, so move i always
        // pairs with position i and parses against move i-1.
        局面連.Add(a初期局面);
        指手連.Add(new Cls指手("", 0));
        for (int i = 1; i <= a語連.Count; i++) {
            string v語 = a語連[i - 1];
            var v指手 = new Cls指手(v語, i);
            Cls指手 v前指手 = 指手連[i - 1];
            // Words 1 through 区切+1, including the ／ word itself, go to the retro parser chosen by
            // aFmza逆算Q.
            if (i <= a区切 + 1) {
                if (aFmza逆算Q) v指手.Fmza逆算解析(v語, v前指手, this); else v指手.伝統逆算解析(v語, v前指手, this);
            } else {
                Enm棋譜形式 v形式 = 処理中手順.棋譜形式;
                // In a mixed format each word picks its own format, falling back to the family's
                // first entry when no pattern fits.
                if (v形式 == Enm棋譜形式.FM混合 || v形式 == Enm棋譜形式.ボカスカ混合 || v形式 == Enm棋譜形式.衝立混合) {  // 一手ずつ形式を選ぶ
                    var v一致 = a形式連.FirstOrDefault(f => 全一致P(v語, f.正規表現));
                    v形式 = v一致.正規表現 != null ? v一致.形式 : a形式連[0].形式;
                }
                指手解析(v指手, v形式, v語, v前指手);
            }
            指手連.Add(v指手);
            // Ending moves are stored but not applied, so the loop stops before adding a position
            // for them.
            if (v指手.手番 == Enm手番.まで || v指手.手番 == Enm手番.中断) break;
            局面連.Add(指手適用(局面連[i - 1], v指手));
        }
    }

    // 指手解析(...) 棋譜形式に合う解析を呼ぶ。
    void 指手解析(Cls指手 a指手, Enm棋譜形式 a形式, string a語, Cls指手 a前指手) {
        switch (a形式) {
            case Enm棋譜形式.FMZA: a指手.Fmza指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.FM:
            // FM and 柿木 notations share one parser. Only the label stored by 手順解析 differs between
            // them.
            case Enm棋譜形式.柿木: a指手.Fm指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.NFM: a指手.Nfm指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.チェス: a指手.チェス指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.新FM: a指手.新Fm指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.ボカスカ正規: a指手.ボカスカ伝統指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.ボカスカFMZA: a指手.ボカスカFmza指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.ボカスカチェス: a指手.ボカスカチェス指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.衝立正規: a指手.衝立伝統指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.衝立FMZA: a指手.衝立Fmza指手解析(a語, a前指手, this); break;
            case Enm棋譜形式.衝立チェス: a指手.衝立チェス指手解析(a語, a前指手, this); break;
            // The normal traditional format 正規 lands here. The mixed formats never reach this
            // switch, because 指手列解析 replaces them with a concrete format first.
            default: a指手.伝統指手解析(a語, a前指手, this); break;
        }
    }

    // 初期局面生成() 盤面行と持駒行から開始局面を作る（位置＝筋×10＋段）。
    Cls局面 初期局面生成() {
        // The board is indexed by file×10+rank, so a 9×9 board uses cells 11 through 99. Cell 0 is
        // never a square, and the value 0 therefore means "no position" for 影位置 and the other
        // position fields.
        var v盤面 = new Enm駒CD[100];
        var v盤駒面辞書 = 盤駒面辞書生成();
        int v影位置 = 0;
        for (int v段 = 1; v段 <= 盤面行.Count; v段++) {
            // Each row is read from its left end, which is the highest file. On a 9×9 board, the
            // cells of rank 1 map to 91, 81, and so on down to 11.
            int v筋 = 盤筋数;
            // Each cell is a one-character prefix from the set, a non-space face, and an optional
            // capital letter. A cell not found in the face dictionary throws.
            foreach (Match m in Regex.Matches(盤面行[v段 - 1], @"[\sv_~n+x]\S[A-Z]?")) {
                if (Not(v盤駒面辞書.TryGetValue(m.Value, out Enm駒CD v駒CD)))
                    throw new Exception($"★盤面の駒を解析できません...\r\n{m.Value}");
                int v位置 = v筋-- * 10 + v段;
                v盤面[v位置] = v駒CD;
                // Records the square of a piece with the 影 attribute. If several are present the
                // last one read wins; with none the value stays 0.
                if (駒適用辞書[v駒CD].駒属性.HasFlag(Enm駒属性.影)) v影位置 = v位置;
            }
        }
        var v攻方持駒 = 持駒生成(攻方持駒行);
        // Holds the standard non-king piece counts. Pieces on the board (counted as their
        // unpromoted neutral code, for both sides) and in the attacker's hand are subtracted, and
        // whatever remains can become the defender's hand.
        var v残駒 = new Dictionary<Enm駒CD, int> {
            {Enm駒CD.飛, 2}, {Enm駒CD.角, 2}, {Enm駒CD.金, 4}, {Enm駒CD.銀, 4}, {Enm駒CD.桂, 4}, {Enm駒CD.香, 4}, {Enm駒CD.歩, 18} };
        foreach (Enm駒CD v駒CD in v盤面.Where(Utl.駒存在P).Select(元駒CD).Concat(v攻方持駒.SelectMany(x => Enumerable.Repeat(x.Key, x.Value)))) {
            if (v残駒.ContainsKey(v駒CD)) v残駒[v駒CD]--;
        }
        // The board counts as a standard set only with no piece definitions, a 9×9 board, no 京都
        // condition, and no count below zero. For example, three 飛 leave 飛 at -1, so the
        // defender's hand stays empty unless it is written out.
        標準駒組Q = 駒定義行.Count == 0 && 盤筋数 == 9 && 盤段数 == 9 && Not(条件.Contains("京都")) && v残駒.Values.All(x => x >= 0);
        // An explicit hand line wins. An empty line or 残り全部 means the leftover pieces, but only
        // for a standard set.
        var v受方持駒 = (受方持駒行 != "" && 受方持駒行 != "残り全部") ? 持駒生成(受方持駒行)
            : 標準駒組Q ? v残駒.Where(x => x.Value > 0).ToDictionary(x => x.Key, x => x.Value) : new Dictionary<Enm駒CD, int>();
        return new Cls局面(0, Enm手番.未設, v盤面, v攻方持駒, v受方持駒, v影位置);
    }

    // 盤駒面辞書生成() 盤面行の枡（" 歩" "v玉" "_王" "n歩" …）から盤駒CDを引く辞書
    Dictionary<string, Enm駒CD> 盤駒面辞書生成() {
        var o辞書 = new Dictionary<string, Enm駒CD>();
        // The first face added wins. Empty faces and later duplicates are ignored, so the aliases
        // added below never replace a real face.
        void 追加(string a盤駒面, Enm駒CD a盤駒CD) { if (a盤駒面 != "" && Not(o辞書.ContainsKey(a盤駒面))) o辞書.Add(a盤駒面, a盤駒CD); }
        foreach (Cls駒適用 v駒 in 駒適用辞書.Values) 追加(v駒.盤駒面, v駒.盤駒CD);
        foreach (Cls駒適用 v駒 in 駒適用辞書.Values.Where(x => Regex.IsMatch(x.盤駒面, "^[_~]"))) {
            // A face starting with _ is also accepted with a space prefix, and one starting with ~
            // with a v prefix.
            追加((v駒.盤駒面[0] == '_' ? " " : "v") + v駒.盤駒面.Substring(1), v駒.盤駒CD);  // 王駒を ' ' 'v' で書いた枡
        }
        if (駒適用辞書.ContainsKey(Enm駒CD.攻王)) 追加(" 玉", Enm駒CD.攻王);
        if (駒適用辞書.ContainsKey(Enm駒CD.受玉)) 追加("v王", Enm駒CD.受玉);
        return o辞書;
    }

    // 持駒生成(string a持駒行) 「金」「飛角金2」「なし」から、駒CD（中立）ごとの枚数
    Dictionary<Enm駒CD, int> 持駒生成(string a持駒行) {
        var o持駒 = new Dictionary<Enm駒CD, int>();
        // Whitespace and なし are removed first. Each match is an optional n, one non-digit face, an
        // optional capital letter and an optional count. For example, "飛角金2" gives 飛 1, 角 1 and 金
        // 2, and a repeated face adds up: "歩歩3" gives 歩 4. An empty line gives an empty hand.
        foreach (Match m in Regex.Matches(Regex.Replace(a持駒行, @"\s|なし", ""), @"(n?\D[A-Z]?)(\d*)")) {
            Cls駒適用 v駒 = 指手駒連.FirstOrDefault(x => x.駒面 == m.Groups[1].Value)
                ?? throw new Exception($"★持駒を解析できません...\r\n{a持駒行}");
            o持駒.TryGetValue(v駒.駒CD, out int v数);
            o持駒[v駒.駒CD] = v数 + (m.Groups[2].Value == "" ? 1 : int.Parse(m.Groups[2].Value));
        }
        return o持駒;
    }

    // 元盤駒CD(Enm駒CD a盤駒CD) 成駒なら成る前の盤駒CD
    Enm駒CD 元盤駒CD(Enm駒CD a盤駒CD) {
        // Returns the unpromoted code of the first entry whose promoted code is the given one. A
        // code that is no entry's promoted form comes back unchanged.
        return 駒適用辞書.Values.FirstOrDefault(x => x.盤成CD == a盤駒CD)?.盤駒CD ?? a盤駒CD;
    }

    // 元駒CD(Enm駒CD a盤駒CD) 持駒にするときの駒CD（中立、成る前）
    Enm駒CD 元駒CD(Enm駒CD a盤駒CD) => 駒適用辞書[元盤駒CD(a盤駒CD)].駒CD;

    // 元駒面(string a駒面) 標準駒の成駒の駒面を、成る前の駒面にする
    public static string 元駒面(string a駒面) {
        // Maps by matching index between the two strings; for example, と is at index 5 and becomes
        // 歩, and 馬 becomes 角. Faces not in the list come back as they are.
        int v成 = "龍馬全圭杏と".IndexOf(a駒面);
        return v成 < 0 ? a駒面 : "飛角銀桂香歩".Substring(v成, 1);
    }

    void 持駒加算(Dictionary<Enm駒CD, int> a持駒, Enm駒CD a盤駒CD) {
        Enm駒CD v駒CD = 元駒CD(a盤駒CD);
        // Captured pieces without the 持 attribute are not added to the hand.
        if (Not(駒適用辞書[v駒CD].駒属性.HasFlag(Enm駒属性.持))) return;
        a持駒.TryGetValue(v駒CD, out int v数);
        a持駒[v駒CD] = v数 + 1;
    }

    static void 持駒減算(Dictionary<Enm駒CD, int> a持駒, Enm駒CD a駒CD) {
        if (Not(a持駒.ContainsKey(a駒CD))) return;
        // A count that reaches zero removes its key, so hands never hold zero entries. 局面図行連
        // relies on this when it tests Count == 0.
        if (--a持駒[a駒CD] <= 0) a持駒.Remove(a駒CD);
    }

    // 動後CD(Enm駒CD a盤駒CD, Enm手相 a手相) 動いた駒の盤駒CD：成れば成駒、動くたびに変わる駒（京都）は裏の駒（成駒・裏の駒がなければそのまま）
    Enm駒CD 動後CD(Enm駒CD a盤駒CD, Enm手相 a手相) {
        Cls駒適用 v駒 = 駒適用辞書[a盤駒CD];
        // The reverse side counts only when 盤成CD is set and that code is itself in the dictionary.
        // It is used when the move has the 成 flag or the piece has the 変 attribute.
        bool v裏Q = v駒.盤成CD != Enm駒CD.未 && 駒適用辞書.ContainsKey(v駒.盤成CD);  // 成駒・裏の駒がある
        return v裏Q && (a手相.HasFlag(Enm手相.成) || v駒.駒属性.HasFlag(Enm駒属性.変)) ? v駒.盤成CD : a盤駒CD;
    }

    /// <summary>
    /// Converts the neutral code a駒CD to the same side as the board piece a盤駒CD.
    /// </summary>
    static Enm駒CD 同側CD(Enm駒CD a盤駒CD, Enm駒CD a駒CD) => Utl.受方P(a盤駒CD) ? Utl.盤受駒CD変換(a駒CD) : Utl.盤攻駒CD変換(a駒CD);

    // 指手適用(Cls局面 a前局面, Cls指手 a指手) 指手を指した後の局面
    Cls局面 指手適用(Cls局面 a前局面, Cls指手 a指手) {
        // The board and both hands are copied, so earlier positions in 局面連 stay unchanged.
        var v盤面 = (Enm駒CD[])a前局面.盤面.Clone();
        var v攻方持駒 = new Dictionary<Enm駒CD, int>(a前局面.攻方持駒);
        var v受方持駒 = new Dictionary<Enm駒CD, int>(a前局面.受方持駒);
        var v持駒 = a指手.手番 == Enm手番.受番 ? v受方持駒 : v攻方持駒;
        int v影位置 = a指手.影位置 != 0 ? a指手.影位置 : a前局面.影位置;
        // The piece on the old 影位置 is lifted before the move and put down afterwards on the new or
        // old 影位置. When the old 影位置 is 0, cell 0 is the one lifted.
        Enm駒CD v影駒 = v盤面[a前局面.影位置];  // Imitator は指手と同時に動く：持ち上げて、指した後に影位置へ置く
        v盤面[a前局面.影位置] = Enm駒CD.空;

        if (a指手.手番 == Enm手番.逆正 || a指手.チョンボQ) {
            // 盤面は変わらない

        } else if (a指手.指手種 == Enm指手種.逆算) {
            // A retro move returns the piece from 先位置 to 元位置, unpromoted when the move has the 生
            // flag. A captured piece reappears on 先位置 on the opposite side to the returning piece
            // and leaves the mover's hand.
            if (a指手.先位置 != 0) {  // 先位置の駒を元位置に戻す、獲駒は先位置に戻る
                Enm駒CD v駒 = v盤面[a指手.先位置];
                v盤面[a指手.先位置] = Enm駒CD.空;
                v盤面[a指手.元位置] = a指手.手相.HasFlag(Enm手相.生) ? 元盤駒CD(v駒) : v駒;
                if (a指手.獲CD != 0) {
                    v盤面[a指手.先位置] = Utl.攻方P(v駒) ? Utl.盤受駒CD変換(a指手.獲CD) : Utl.盤攻駒CD変換(a指手.獲CD);
                    持駒減算(v持駒, 元駒CD(a指手.獲CD));
                }
            } else if (a指手.持位置 != 0) {  // 打った駒を持駒に戻す
                持駒加算(v持駒, v盤面[a指手.持位置]);
                v盤面[a指手.持位置] = Enm駒CD.空;
            }

        } else if (a指手.指手種 == Enm指手種.ボカスカ) {  // 幾つもの駒が一度に動く：みな持ち上げてから置く
            // Every moving piece is lifted in the first pass and placed in the second. Because of
            // this, a piece entering a square that another piece of the same move has just left
            // does not capture it. An origin of -1 means a drop from hand, and the side is taken
            // from the 受 attribute.
            var v動駒連 = new List<Enm駒CD>();
            for (int k = 0; k < a指手.駒CD連.Count; k++) {
                if (a指手.元位置連[k] == -1) {
                    持駒減算(v持駒, a指手.駒CD連[k]);
                    v動駒連.Add(a指手.駒属性連[k].HasFlag(Enm駒属性.受) ? Utl.盤受駒CD変換(a指手.駒CD連[k]) : Utl.盤攻駒CD変換(a指手.駒CD連[k]));
                } else {
                    Enm駒CD v駒 = v盤面[a指手.元位置連[k]];
                    v盤面[a指手.元位置連[k]] = Enm駒CD.空;
                    v動駒連.Add(動後CD(v駒, a指手.手相連[k]));
                }
            }
            for (int k = 0; k < v動駒連.Count; k++) {
                // Only a piece still on the destination after the first pass is captured into the
                // mover's hand.
                if (Utl.駒存在P(v盤面[a指手.先位置連[k]])) 持駒加算(v持駒, v盤面[a指手.先位置連[k]]);
                v盤面[a指手.先位置連[k]] = v動駒連[k];
            }

        } else if (a指手.元位置 == -1 && Not(a指手.手相.HasFlag(Enm手相.居))) {  // 打
            // In 京都 a hand may hold a piece under either face. When the dropped code is missing
            // from the hand, its 盤成CD is deducted instead.
            bool v裏面Q = 条件.Contains("京都") && Not(v持駒.ContainsKey(a指手.駒CD));  // 京都の持駒はどちらの面でも打てる
            持駒減算(v持駒, v裏面Q ? 駒適用辞書[a指手.駒CD].盤成CD : a指手.駒CD);
            v盤面[a指手.先位置] = Utl.盤駒CD変換(a指手);

        } else if (a指手.手相2.HasFlag(Enm手相2.換)) {  // 入替え
            (v盤面[a指手.元位置], v盤面[a指手.先位置]) = (v盤面[a指手.先位置], v盤面[a指手.元位置]);

        } else {
            // An origin of 0 or less means the piece acts in place on 先位置. A capture square
            // differing from the destination is given by 喰位置.
            int v元位置 = a指手.元位置 > 0 ? a指手.元位置 : a指手.先位置;
            int v取位置 = a指手.喰位置 != 0 ? a指手.喰位置 : a指手.先位置;
            Enm駒CD v駒 = v盤面[v元位置];
            Enm駒CD v取駒 = v取位置 == v元位置 ? Enm駒CD.空 : v盤面[v取位置];
            v盤面[v元位置] = Enm駒CD.空;
            v盤面[v取位置] = Enm駒CD.空;
            // The conversions run in this order: promotion or flip through 動後CD, then a side
            // change for 転, then a kind change from 変CD that keeps the side.
            v駒 = 動後CD(v駒, a指手.手相);
            if (a指手.手相2.HasFlag(Enm手相2.転)) v駒 = Utl.盤攻受CD変換(v駒);
            if (a指手.変CD != 0) v駒 = 同側CD(v駒, a指手.変CD);
            // Each rebirth case applies only with a nonzero 復位置. A reborn mover goes to 復位置 as
            // 復CD. A reborn capture is placed there on its own side instead of going to the hand.
            bool v動駒復活Q = (a指手.手相4 & Enm手相4.AC_RF) != 0 && a指手.復位置 != 0;  // アンチキルケ・ライフル
            bool v取駒復活Q = (a指手.手相4 & Enm手相4.CC_CX) != 0 && a指手.復位置 != 0;  // キルケ・PWC
            if (v動駒復活Q) v駒 = 同側CD(v駒, a指手.復CD);  // 棋譜の駒で復活する
            v盤面[v動駒復活Q ? a指手.復位置 : a指手.先位置] = v駒;
            if (Utl.駒存在P(v取駒)) {
                if (v取駒復活Q) v盤面[a指手.復位置] = 同側CD(v取駒, a指手.復CD);
                else 持駒加算(v持駒, v取駒);
            }
            if (a指手.RP位置 != 0) v盤面[a指手.RP位置] = a指手.RPCD;
        }
        // When 影位置 is 0 the lifted piece is not put back.
        if (v影位置 != 0) v盤面[v影位置] = v影駒;
        return new Cls局面(a指手.進行, a指手.手番, v盤面, v攻方持駒, v受方持駒, v影位置);
    }

    // 途中手番(int a進行, Cls指手 a前指手, Enm指手種 a指手種) 第a進行手を指す側
    public Enm手番 途中手番(int a進行, Cls指手 a前指手, Enm指手種 a指手種) {
        // After a チョンボ move the same side moves again.
        if (a前指手.チョンボQ) return a前指手.手番;
        Enm手番 v初手番 = 条件.Contains("受先") ? Enm手番.受番 : Enm手番.攻番;
        // Retro moves count backwards from 指定逆算手数, and forward moves exclude earlier retro, 逆正 and
        // チョンボ moves. An odd count gives the first side. For example, with 指定逆算手数 2, retro move 1
        // gives count 2, so the side is the one that does not move first. Forward move 3, with no
        // retro moves, gives 攻番 unless the condition contains 受先.
        int v手数 = (a指手種 == Enm指手種.逆算) ? 指定逆算手数 - a進行 + 1  // 逆算は最後に戻す手が初手番
            : a進行 - 指手連.Count(x => x.指手種 == Enm指手種.逆算 || x.手番 == Enm手番.逆正) - a前指手.累積チョンボ数;
        return (v手数 % 2 != 0) ? v初手番 : (v初手番 == Enm手番.攻番) ? Enm手番.受番 : Enm手番.攻番;
    }

    public bool 成属性P(Enm駒CD a駒CD) => 駒適用辞書[a駒CD].駒属性.HasFlag(Enm駒属性.成);

    // 盤情報設定(int a進行) マドラシで、同じ種類の敵駒に利かされている駒を麻痺とする。
    public void 盤情報設定(int a進行) {
        Cls局面 v局面 = 局面連[a進行];
        // Runs only for マドラシ conditions, and only once per position: a non-empty 盤情報 array means
        // the result is already stored.
        if (Not(条件.Contains("マドラシ")) || v局面.盤情報.Length != 0) return;
        bool v王含Q = Regex.IsMatch(条件, "[KＫ]マドラシ");
        Enm駒CD[] v盤面 = v局面.盤面;
        var v盤情報 = new Enm盤情報[v盤面.Length];
        for (int v位置 = 0; v位置 < v盤面.Length; v位置++) {
            if (Not(Utl.攻方P(v盤面[v位置]) || Utl.受方P(v盤面[v位置]))) continue;
            Cls駒適用 v駒 = 駒適用辞書[v盤面[v位置]];
            // Follows each ray's steps while it is the first step or the square before the target
            // is passable. TakeWhile ends the ray at the first blocked step.
            foreach (Cls跳績 v跳 in v駒.跳先表[v位置].SelectMany(x => x.Where(y => y.次回数 == 0).TakeWhile(y => y.回数 == 1
                || Utl.透過舛P(v盤面[y.先位置 - (y.筋跳 * 10 + y.段跳)])))) {
                Enm駒CD v的 = v盤面[v跳.先位置];
                // A target is paralysed when it is an opposing piece with the same 駒ID. Kings are
                // checked only when the condition names Kマドラシ or Ｋマドラシ.
                if (Utl.駒存在P(v的) && Utl.攻方P(v的) != Utl.攻方P(v盤面[v位置]) && 駒適用辞書[v的].駒ID == v駒.駒ID
                  && (v王含Q || Not(v駒.駒属性.HasFlag(Enm駒属性.王)))) {
                    v盤情報[v跳.先位置] = Enm盤情報.麻痺;
                }
            }
        }
        v局面.盤情報 = v盤情報;
    }

    public Bitmap 開始図取得(Cls基本環境 a基本, Cls従属環境 a従属) => Stc作画.作図(this, 0, a基本, a従属, 作画サイズ);

    // 継続図取得(int a進行) 第a進行手の図（字母・行間はその時の環境による）
    public Bitmap 継続図取得(int a進行) => Stc作画.作図(this, a進行, Stc主制御.基本環境, Stc主制御.従属環境, 作画サイズ);

    public Bitmap 継続図取得(int a進行, Size a作画サイズ) {
        // Stores the size so that later calls without a size draw at the same size.
        作画サイズ = a作画サイズ;
        return 継続図取得(a進行);
    }

    // 受方持駒表示切替図取得(...) 受方持駒を「残り全部」と駒の列とで切り替える
    public Bitmap 受方持駒表示切替図取得(Cls基本環境 a基本, Cls従属環境 a従属, int a進行) {
        // Every call flips the display mode, so two calls return to the first mode.
        受方持駒表示切替Q = Not(受方持駒表示切替Q);
        return Stc作画.作図(this, a進行, a基本, a従属, 作画サイズ);
    }

    // Fmo保存(string aパス) 作品を fm 出力の形で書き足す（ファイルがなければ作る）。各手順は読んだままの指手行で。
    public void Fmo保存(string aパス) {
        var v行連 = new List<string>();
        // Opens the block with the program name and the current time, then writes the header
        // lines.
        if (プログラム != "") v行連.Add($"{プログラム} {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
        if (タイトル行 != "") v行連.Add(タイトル行);
        v行連.AddRange(オプション行);
        v行連.Add(ルール条件手数行);
        v行連.AddRange(駒定義行);
        // The diagram omits the defender's hand when it is 残り全部 and writes なし for an empty
        // attacker hand.
        v行連.AddRange(図行連(盤面行, 受方持駒行 == "残り全部" ? "" : 受方持駒行, 攻方持駒行 == "" ? "なし" : 攻方持駒行));
        foreach (Cls手順 v手順 in 手順連) {
            string v題 = v手順.タイトル ?? "";
            // Each sequence after the first gets a marker line taken from its title before its raw
            // move lines.
            if (v手順 != 手順連[0]) {
                if (v題.Contains("［余詰］")) v行連.Add("余詰");
                else if (v題.Contains("［早詰］")) v行連.Add("早詰");
                else if (v題.Contains("【中断】")) v行連.Add("最終検索手順");
            }
            v行連.AddRange(v手順.生指手連);
        }
        // The true argument means the block is added to the end of an existing file.
        Stc入出力.ファイル書込み(aパス, true, v行連);
    }

    // Xml保存(string aパス) 作品と処理中手順を FM の XML で書く（上書き）。
    public void Xml保存(string aパス) {
        // Captures the last "N手" or "N+M手" in the rule line; the lookahead rejects any match
        // followed by another number and 手. For example, "詰 11手" gives 11. When nothing matches,
        // Index and Length are both 0, so the Remove below leaves the line whole.
        Match v手数 = Regex.Match(ルール条件手数行, @"\s*(\d+(?:\+\d+)?)\s*手(?!.*\d\s*手)");
        // The title is split into at most four parts, so each part has a tag in 題札. Empty parts
        // are skipped.
        string[] v題 = タイトル行.Split(new[] { '/' }, 4);
        string[] v題札 = { "作者", "作品名", "発表場所", "発表年月" };
        var v行連 = new List<string> { $"<?xml version=\"1.0\" encoding=\"{Encoding.Default.WebName}\"?>", "<詰将棋>" };
        for (int i = 0; i < v題.Length; i++) {
            if (v題[i] != "") v行連.Add($"  <{v題札[i]}>{HttpUtility.HtmlEncode(v題[i])}</{v題札[i]}>");
        }
        v行連.Add($"  <ルール>{HttpUtility.HtmlEncode(ルール条件手数行.Remove(v手数.Index, v手数.Length).Trim())}</ルール>");
        if (v手数.Success) v行連.Add($"  <総手数>{v手数.Groups[1].Value}</総手数>");
        v行連.Add($"  <盤サイズ>{盤筋数}</盤サイズ>");
        v行連.Add("  <備考>");
        v行連.AddRange(駒定義行.Select(HttpUtility.HtmlEncode));
        v行連.Add("  </備考>");
        v行連.AddRange(Xml局面行連(局面連[0], "", ""));
        // Retro moves are numbered up to 0 and forward moves from 1. With 3 retro moves they
        // become -2, -1 and 0. The loop runs over positions only, so ending moves without a
        // position are not written.
        int v逆算数 = 処理中手順.逆算手数, v正算数 = 0, v逆算番 = 0;
        for (int i = 1; i < 局面連.Count; i++) {
            Cls指手 v指手 = 指手連[i];
            if (v指手.手番 == Enm手番.逆正) continue;
            int v番 = (v指手.指手種 == Enm指手種.逆算) ? ++v逆算番 - v逆算数 : ++v正算数;
            v行連.AddRange(Xml局面行連(局面連[i], $"    <手数>{v番}</手数>", $"    <指手>{HttpUtility.HtmlEncode(v指手.生指手)}</指手>"));
        }
        v行連.Add("</詰将棋>");
        Stc入出力.ファイル書込み(aパス, false, v行連);
    }

    // Xml局面行連(Cls局面 a局面, ...) 一つの局面の <局面> 要素（中立駒は攻方配置と回転で）
    List<string> Xml局面行連(Cls局面 a局面, params string[] a指手行連) {
        var v配置 = new Dictionary<string, StringBuilder> { { "攻方配置", new StringBuilder() }, { "受方配置", new StringBuilder() }, { "特殊配置", new StringBuilder() }, { "回転", new StringBuilder() } };
        for (int v位置 = 0; v位置 < a局面.盤面.Length; v位置++) {
            if (a局面.盤面[v位置] == Enm駒CD.空) continue;
            Cls駒適用 v駒 = 駒適用辞書[a局面.盤面[v位置]];
            char v頭 = v駒.盤駒面[0];
            // Faces starting with v or ~ belong to the defender, and 特 pieces go under 特殊配置.
            // Everything else, neutral pieces included, goes under 攻方配置. Neutral pieces (prefix n
            // or +) also list their square under 回転.
            string v札 = (v頭 == 'v' || v頭 == '~') ? "受方配置" : v駒.駒属性.HasFlag(Enm駒属性.特) ? "特殊配置" : "攻方配置";
            v配置[v札].Append($"{v位置}{v駒.盤駒面.Substring(1)}");
            if (v頭 == 'n' || v頭 == '+') v配置["回転"].Append(v位置);
        }
        var o行連 = new List<string> { "  <局面>" };
        o行連.AddRange(a指手行連.Where(x => x != ""));
        o行連.AddRange(v配置.Where(x => x.Value.Length > 0).Select(x => $"    <{x.Key}>{x.Value}</{x.Key}>"));
        o行連.Add($"    <攻方持駒>{Stc作画.持駒文(this, a局面.攻方持駒, "")}</攻方持駒>");
        // The defender's hand is left empty when it is computed as the leftover pieces.
        o行連.Add($"    <受方持駒>{(受方持駒計算Q ? "" : Stc作画.持駒文(this, a局面.受方持駒, ""))}</受方持駒>");
        o行連.Add("  </局面>");
        return o行連;
    }

    // 受方持駒計算Q 受方持駒を残りの駒全部として求めているか
    internal bool 受方持駒計算Q => 標準駒組Q && (受方持駒行 == "" || 受方持駒行 == "残り全部");

    // Txt保存(int a進行, string aパス) 第a進行手の局面を、開き直せる文字の図で書く（上書き）。
    public void Txt保存(int a進行, string aパス) {
        var v行連 = new List<string>();
        if (処理中手順.タイトル != "") v行連.Add(処理中手順.タイトル);
        v行連.Add(ルール条件手数行);
        v行連.AddRange(局面図行連(a進行));
        v行連.Add(Stc作画.指手文(this, a進行));
        Stc入出力.ファイル書込み(aパス, false, v行連);
    }

    // Fmi保存(int a進行, string aパス) 第a進行手の局面を、残りの手数の fm 入力として書く（受方の手番なら受先）。
    public void Fmi保存(int a進行, string aパス) {
        int v残手数 = 指定手数 - 指手連[a進行].表示進行;
        // 受先 is removed, and the first number of the last "N手" or "N+M手" is replaced by the moves
        // left. The lookbehind skips digits preceded by a digit or +, so M is never the one
        // replaced. For example, "詰 11手" with 表示進行 4 becomes "詰 7手".
        string vルール = Regex.Replace(ルール条件手数行.Replace("受先", ""), @"(?<![\d+])\d+(?=(\+\d+)?\s*手(?!.*\d\s*手))", v残手数.ToString());
        // 受先 is put back only when the defender moves next.
        if (途中手番(a進行 + 1, 指手連[a進行], Enm指手種.通常) == Enm手番.受番) vルール = "受先" + vルール;
        var v行連 = new List<string>();
        if (処理中手順.タイトル != "") v行連.Add(処理中手順.タイトル);
        v行連.AddRange(オプション行);
        v行連.Add(vルール);
        v行連.AddRange(局面図行連(a進行));
        Stc入出力.ファイル書込み(aパス, false, v行連);
    }

    // 局面図行連(int a進行) 駒定義行と第a進行手の局面の図
    List<string> 局面図行連(int a進行) {
        Cls局面 v局面 = 局面連[a進行];
        // Rows are ranks and cells run from the highest file down, matching the layout 初期局面生成
        // reads. The shadow square is shown as " ■".
        var v盤面行 = Enumerable.Range(1, 盤段数).Select(v段 => string.Concat(Enumerable.Range(1, 盤筋数).Reverse().Select(v筋 => v筋 * 10 + v段)
            .Select(x => x == v局面.影位置 ? " ■" : 駒適用辞書[v局面.盤面[x]].盤駒面)));
        // The defender's hand is omitted only when its line was empty and the position's hand
        // holds nothing.
        string v受方持駒 = (受方持駒行 == "" && v局面.受方持駒.Count == 0) ? "" : Stc作画.持駒文(this, v局面.受方持駒, "");
        return 駒定義行.Concat(図行連(v盤面行, v受方持駒, Stc作画.持駒文(this, v局面.攻方持駒, ""))).ToList();
    }

    // 図行連(...) 受方持駒、筋の数字、枠、盤面の行、枠、攻方持駒
    List<string> 図行連(IEnumerable<string> a盤面行, string a受方持駒, string a攻方持駒) {
        var o行連 = new List<string>();
        if (a受方持駒 != "") o行連.Add("受方持駒：" + a受方持駒);
        // The file header uses full-width digits in descending order, for example ９ down to １ on 9
        // files.
        o行連.Add("  " + string.Join(" ", Enumerable.Range(1, 盤筋数).Reverse().Select(x => "０１２３４５６７８９"[x])));
        string v枠 = "+" + string.Concat(Enumerable.Repeat("---", 盤筋数)) + "+";
        o行連.Add(v枠);
        o行連.AddRange(a盤面行.Select((x, i) => $"|{x}|{Stc作画.漢数字[i]}"));
        o行連.Add(v枠);
        o行連.Add("攻方持駒：" + a攻方持駒);
        return o行連;
    }

    /// <summary>
    /// True for an index past the last stored position.
    /// </summary>
    public bool 終了局面P(int a進行) => a進行 >= 局面連.Count;

    public bool 同盤面P(Cls作品 a作品) => 盤面行.SequenceEqual(a作品.盤面行);

    public bool 同駒数P(Cls作品 a作品) => 駒数文字列() == a作品.駒数文字列();

    // 駒数文字列() 盤面と持駒の駒面（成駒は元の駒面）を並べたもの
    string 駒数文字列() {
        var v面連 = 盤面行.SelectMany(x => Regex.Matches(x, @"[\sv_~n+x](\S[A-Z]?)").Cast<Match>().Select(m => m.Groups[1].Value)).ToList();
        foreach (Match m in Regex.Matches(Regex.Replace(攻方持駒行 + 受方持駒行, @"\s|なし|残り全部", ""), @"(n?\D[A-Z]?)(\d*)")) {
            v面連.AddRange(Enumerable.Repeat(m.Groups[1].Value, m.Groups[2].Value == "" ? 1 : int.Parse(m.Groups[2].Value)));
        }
        // Empty squares (・) are dropped, promoted faces become unpromoted ones, and the faces are
        // sorted ordinally. Because of this, two problems with the same material in any
        // arrangement give the same string; a と on the board counts the same as a 歩 in hand.
        return string.Join("", v面連.Where(x => x != "・").Select(元駒面).OrderBy(x => x, StringComparer.Ordinal));
    }

}

}
