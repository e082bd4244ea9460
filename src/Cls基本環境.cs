/*
 * Loads the viewer's settings from an ini file of "key = value" lines and saves changes back to
 * it. Each property maps through 項目名辞書 to a file key. Reading parses every uncommented line into
 * its property according to the property's type. Saving rewrites the active line of each changed
 * property and keeps earlier values as "#" history lines beneath it. The file's lines and its head
 * time stamp are static, so all instances share them, and an empty read writes the file from the
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Linq;
using System.Reflection;
using static FmView3.Utl;

namespace FmView3 {
// 項目→先に名称を合わせた。
// 後で設定値を総て判定する必要があり、関連→名称となる。
// その為、基本環境の cls は項目とし、生成する System.Drawing.Font は字母とした。
internal class Cls基本環境 {
    /// <summary>
    /// Property name to file key. The values must be distinct, because the static constructor
    /// inverts this map with Add, which throws on a repeated key.
    /// </summary>
    private static Dictionary<string, string> 項目名辞書 { get; set; } = new Dictionary<string, string>() {
        {"駒面字母", "駒面フォント"}, {"王格字母", "王冠フォント"}, {"語文字母", "タイトルフォント"}, {"筋段字母", "筋・段文字フォント"}, {"開始平位置", "開始横位置"},
        {"開始直位置", "開始縦位置"}, {"背景色", "背景色"}, {"盤面色", "盤面色"}, {"最上段行間", "最上段行間"}, {"タイトル下行間", "タイトル下行間"},
        {"ルール下行間", "ルール下行間"}, {"受持駒下行間", "受方持駒下行間"}, {"攻持駒上行間", "攻方持駒上行間"}, {"攻持駒下行間", "攻方持駒下行間"}, {"駒定義下行間", "駒定義下行間"},
        {"指手上行間", "指手上行間"}, {"盤面左側間", "盤面左側間"}, {"盤面右側間", "盤面右側間"}, {"枡巾微調", "枡巾微調整"}, {"枡高微調", "枡高微調整"},
        {"攻盤駒微調直", "攻方盤駒微調整下"}, {"受盤駒微調直", "受方盤駒微調整下"}, {"中盤駒微調直", "中立盤駒微調整下"}, {"表示速度", "表示速度"}, {"入力フォルダ", "入力フォルダ"},
        {"保存フォルダ", "保存フォルダ"}, {"撮影フォルダ", "撮影フォルダ"}, {"入力ファイル名", "入力ファイル名"}, {"保存ファイル名", "保存ファイル名"}, {"撮影ファイル名", "撮影ファイル名"},
        {"入力形式", "入力形式"}, {"棋譜形式", "棋譜形式"}, {"保存形式", "保存形式"}, {"撮影形式", "撮影形式"}, {"空白キー動作", "空白キー動作"},
        {"最大作品数", "最大作品数"}, {"最大手順数", "最大手順数"} };
    private static Dictionary<string, string> プロパティ名辞書 { get; set; }
    static Cls基本環境() {
        プロパティ名辞書 = new Dictionary<string, string>();
        foreach (var kvp in 項目名辞書) { プロパティ名辞書.Add(kvp.Value, kvp.Key); }
    }

    private static string 設定ファイルパス { get; set; } = FMVIEW3_DIR + "FmView3.ini";
    private static List<string> 生データ列 { get; set; } = new List<string>();
    /// <summary>
    /// Stamp that heads 生データ列; each save replaces it with a new one.
    /// </summary>
    private static string 設定時刻印 { get; set; } = "";

    // 基本環境
    //   それぞれのプロパティは初期値が設定されている。
    //   初期値は項目名辞書にある。
    public System.Drawing.Font 駒面字母 { get; private set; } = new Font("ＭＳ 明朝", 20, FontStyle.Bold);
    public System.Drawing.Font 王格字母 { get; private set; } = new Font("ＭＳ 明朝", 9, FontStyle.Bold);
    public System.Drawing.Font 語文字母 { get; private set; } = new Font("ＭＳ 明朝", 18, FontStyle.Bold);
    public System.Drawing.Font 筋段字母 { get; private set; } = new Font("ＭＳ 明朝", 12, FontStyle.Regular);
    public int 開始平位置 { get; set; } = 10;
    public int 開始直位置 { get; set; } = 10;
    public Color 背景色 { get; set; } = Color.SeaShell;
    public Color 盤面色 { get; set; } = Color.Bisque;
    public int 最上段行間 { get; set; } = 10;
    public int タイトル下行間 { get; set; } = 10;
    public int ルール下行間 { get; set; } = 10;
    public int 受持駒下行間 { get; set; } = 5;
    public int 攻持駒上行間 { get; set; } = 10;
    public int 攻持駒下行間 { get; set; } = 5;
    public int 駒定義下行間 { get; set; } = 5;
    public int 指手上行間 { get; set; } = 5;
    public int 盤面左側間 { get; set; } = 30;
    public int 盤面右側間 { get; set; } = 30;
    public float 枡巾微調 { get; set; }  // 数値は整数でよいが、float は空欄を表現できる。
    public float 枡高微調 { get; set; }
    public float 攻盤駒微調直 { get; set; }
    public float 受盤駒微調直 { get; set; }
    public float 中盤駒微調直 { get; set; }
    public int 表示速度 { get; set; } = 1000;
    public string 入力フォルダ { get; set; } = Path.GetFullPath(".") + パス区切;
    public string 保存フォルダ { get; set; } = Path.GetFullPath(".") + パス区切;
    public string 撮影フォルダ { get; set; } = Path.GetFullPath(".") + パス区切;
    public string 入力ファイル名 { get; set; } = "FM000";
    public string 保存ファイル名 { get; set; } = "FM000";
    public string 撮影ファイル名 { get; set; } = "FM000";
    public string 入力形式 { get; set; } = ".fmo";
    public Enm棋譜形式 棋譜形式 { get; set; } = Enm棋譜形式.正規;
    public string 保存形式 { get; set; } = ".fmo";
    public string 撮影形式 { get; set; } = ".emf";
    public string 空白キー動作 { get; set; } = "進む";
    public int 最大作品数 { get; set; } = 200;
    public int 最大手順数 { get; set; } = 100;

    // Cls基本環境() 
    public Cls基本環境() {
        設定ファイル読込み();
        if (Not(入力フォルダ.EndsWith(パス区切))) { 入力フォルダ += パス区切; }
        if (Not(保存フォルダ.EndsWith(パス区切))) { 保存フォルダ += パス区切; }
        if (Not(撮影フォルダ.EndsWith(パス区切))) { 撮影フォルダ += パス区切; }
        // Publishes the loaded format to the shared Utl field.
        Utl.棋譜形式 = 棋譜形式;
    }

    // Cls基本環境(Cls基本環境 a環境) 
    public Cls基本環境(Cls基本環境 a環境) { foreach (var pi in this.GetType().GetProperties()) { pi.SetValue(this, pi.GetValue(a環境, null), null); } }
    
    // 設定ファイル読込み() 
    private void 設定ファイル読込み() {
        生データ列 = Stc入出力.ファイル読込み(設定ファイルパス);
        // There is nothing to parse, so the defaults are written out as a fresh file.
        if (生データ列.Count == 0) { 設定ファイル書込み(); return; }
        設定ファイル再書込み();
        if (Not(入力フォルダ.EndsWith(パス区切))) { 入力フォルダ += パス区切; }
        if (Not(保存フォルダ.EndsWith(パス区切))) { 保存フォルダ += パス区切; }
        if (Not(撮影フォルダ.EndsWith(パス区切))) { 撮影フォルダ += パス区切; }
    }

    // 設定ファイル書込み(Cls基本環境 a元環境, List<string> a書込み対象リスト=null) 
    public void 設定ファイル書込み(Cls基本環境 a元環境, List<string> a書込み対象リスト=null) {
        // Saves only properties whose value differs by Equals from a元環境, limited to the names in
        // a書込み対象リスト when it is given; when none differ it returns without writing.
        var opis = a元環境.GetType().GetProperties();

        // 変更がなければ保存しない。
        var pis = from x in this.GetType().GetProperties() where (a書込み対象リスト == null || a書込み対象リスト.Contains(x.Name)) select x;
        var pis2 = from x in pis where Not(x.GetValue(this, null).Equals(opis.Where(y => y.Name.Equals(x.Name)).First().GetValue(a元環境, null))) select x;
        if (pis2.Count() == 0) { return; }

        // 名称変更
        foreach (var pi in pis2) {

            // 旧項目あり
            if (項目名辞書.ContainsKey(pi.Name)) {
                // Matches only the active line for the key; history lines begin with '#' and so
                // never match.
                var re = @"^\s*" + 項目名辞書[pi.Name] + @"\s*=";
                string old = 生データ列.FirstOrDefault(x => Regex.IsMatch(x, re));
                if (old == null) {
                    生データ列.Add(基本環境テキスト化(pi)); 
                } else {
                    // Example: with "表示速度 = 1000" followed by "#表示速度 = 500", saving 500 comments
                    // out the first line, inserts "表示速度 = 500" above it, and Remove deletes the
                    // old "#表示速度 = 500". No value then repeats in the history, which runs newest
                    // first.
                    var i = 生データ列.IndexOf(old);
                    生データ列[i] = "#" + old;
                    生データ列.Insert(i, 基本環境テキスト化(pi));
                    生データ列.Remove("#" + 生データ列[i]);
                }
            }
        }

        // 失効対策
        for (int i = 0; i < 生データ列.Count; ++i) {
            if (生データ列[i].StartsWith("#")) {
                string tg = Regex.Replace(生データ列[i], @"\s*(=.*)?", "");
                int cnt = 1;
                for (int j = i + 1; j < 生データ列.Count; ++j) {
                    if (Regex.Replace(生データ列[j], @"\s*(=.*)?", "") == tg) { 
                        cnt += 1;
                        if (cnt > 4) { 生データ列.RemoveAt(j); j -= 1; }
                    } else {
                        break;
                    }

                }
            }
        }

        // 書込みと記録
        string tx = Utl.時刻印;
        生データ列.Insert(0, tx);
        // 設定時刻印 starts as "" and is only set from Utl.時刻印, so this drops the line that headed the
        // list before the insert, which is where these writes put the stamp.
        if (設定時刻印 != null) { 生データ列.RemoveAt(1); }
        設定時刻印 = tx;
        Stc入出力.ファイル書込み(設定ファイルパス, false, 生データ列); 
    }

    // 字母設定(Font 新字母, string 字母名称) 
    public bool 字母設定(Font 新字母, string 字母名称) {
        // 字母名称 is a property name such as 駒面字母, not a file key; a font that Equals the current one
        // leaves the property unchanged and returns false.
        var pi = this.GetType().GetProperty(字母名称); 
        if (新字母.Equals(pi.GetValue(this, null))) { return false; }
        pi.SetValue(this, 新字母, null); 
        return true;
    }

    // 設定ファイル書込み() 
    private void 設定ファイル書込み() {
        // Builds the file from scratch: a stamp line, then one line per public property.
        設定時刻印 = Utl.時刻印;
        生データ列.Add(設定時刻印); 
        foreach (var pi in GetType().GetProperties()) {
            生データ列.Add(基本環境テキスト化(pi)); 
        }
        Stc入出力.ファイル書込み(設定ファイルパス, false, 生データ列); 
    }

    // 設定ファイル再書込み() 
    private void 設定ファイル再書込み() {
        // Applies non-comment lines in order, so a repeated key takes its later value. An unknown
        // key or an unparsable value such as "表示速度 = fast" throws, and the exception is caught
        // below.
        PropertyInfo[] pis = GetType().GetProperties(); 
        bool flg = false; 
        for (int i = 0; i < 生データ列.Count; ++i) {
            string tx = 生データ列[i];
            if (設定ファイル有効行P(tx)) {
                string[] v要素 = Regex.Split(tx, @"\s*=\s*"); 
                try {
                    var pi = pis.First(x => x.Name.Equals(プロパティ名辞書[v要素[0]])); 
                    Type t = pi.PropertyType;
                    if (t == typeof(Font)) { pi.SetValue(this, 字母生成(v要素[1]), null); }
                    else if (t == typeof(int)) { pi.SetValue(this, int.Parse(v要素[1]), null); }
                    else if (t == typeof(float)) { pi.SetValue(this, float.Parse(v要素[1]), null); }
                    else if (t == typeof(Color)) { pi.SetValue(this, 色生成(v要素[1]), null); }
                    else if (t == typeof(string)) { pi.SetValue(this, v要素[1], null); }
                    else if (t == typeof(Enm棋譜形式)) { pi.SetValue(this, 棋譜形式生成(v要素[1]), null); }
                } catch (Exception ex) {
                    Utl.WarningBox(ex.Message + "\n「" + v要素[0] + "」");
                    // "#?" turns the bad line into a comment, so once the file is rewritten below
                    // it is skipped on later reads but stays visible.
                    生データ列[i] = "#?" + tx;
                    flg = true;
                }
            }
        }
        if (flg) { Stc入出力.ファイル書込み(設定ファイルパス, false, 生データ列); }
    }

    // 基本環境テキスト化(pi) 
    private string 基本環境テキスト化(PropertyInfo pi) {
        Type refT = pi.PropertyType;
        if (refT == typeof(Font)) {
            var ft = (Font)pi.GetValue(this, null);
            var st = ft.Bold && ft.Italic ? "Bold, Italic" : ft.Bold ? "Bold" : ft.Italic ? "Italic" : "Regular";
            // Produces, for example, "駒面フォント = {ＭＳ 明朝, 20, Bold}". Math.Round rounds halves to
            // even, so size 10.5 is saved as 10, and a bold italic font gives four parts, which
            // are read back as Bold | Italic.
            return string.Format("{0} = {{{1}, {2}, {3}}}", 項目名辞書[pi.Name], ft.Name, Math.Round(ft.Size), st);  // ==
        } else if (refT == typeof(int)) {
            return string.Format("{0} = {1}", 項目名辞書[pi.Name], pi.GetValue(this, null));  // ==
        } else if (refT == typeof(float)) {
            return string.Format("{0} = {1}", 項目名辞書[pi.Name], pi.GetValue(this, null));  // ==
        } else if (refT == typeof(string)) {
            return 項目名辞書[pi.Name] + " = " + pi.GetValue(this, null);  // ==
        } else if (refT == typeof(Color)) {
            return 項目名辞書[pi.Name] + " = " + Utl.色名((Color)pi.GetValue(this, null));  // ==
        } else if (refT == typeof(Enm棋譜形式)) {
            return string.Format("{0} = {1}", 項目名辞書[pi.Name], pi.GetValue(this, null));  // ==
        } else {
            return "";
        }
    }

    // Font 字母生成(string 字母指定) 
    public static Font 字母生成(string a字母指定) {
        // Drops the first and last characters as braces and splits the rest on commas. Three parts
        // pick Bold or Italic from the third part ignoring case, else Regular; four parts give
        // Bold | Italic whatever the words say; counts other than two to four return null.
        Font ft = null;
        var st = Regex.Split(a字母指定.Substring(1, a字母指定.Length - 2), @"\s*,\s*");
        if (st.Length == 2) {  // フォント名、サイズ
            ft = new Font(st[0], float.Parse(st[1]), FontStyle.Regular);
        } else if (st.Length == 4) {  // フォント名、サイズ、太字、斜体
            ft = new Font(st[0], float.Parse(st[1]), FontStyle.Bold | FontStyle.Italic);
        } else if (st.Length == 3) {  // フォント名、サイズ、太字or斜体
            switch (st[2].ToLower()) {
                case "bold": ft = new Font(st[0], float.Parse(st[1]), FontStyle.Bold); break;
                case "italic": ft = new Font(st[0], float.Parse(st[1]), FontStyle.Italic); break;
                default: ft = new Font(st[0], float.Parse(st[1]), FontStyle.Regular); break;
            }
        }
        return ft;
    }

    // Color 色生成(string a色指定) 
    private static Color 色生成(string a色指定) {
        Color cl;
        // Forms are tried in order. Three or four numbers in braces are read as R, G, B or A, R,
        // G, B, with alpha 255 if omitted, so "{128, 255, 0, 0}" is half-transparent red. A 0x
        // value is read as full 32-bit ARGB, so "0xFF0000" has alpha 0. Next comes an exact-case
        // KnownColor name, and anything else gives Black. A number over 255 makes FromArgb throw.
        var ma = Regex.Match(a色指定, @"{(\s*(\d+)\s*,)?\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*}");
        if (ma.Success) {  // RGB
            // 系統指定:R:G:B
            int a = 255;
            if (ma.Groups[2].Value.Length >= 1) { a = int.Parse(ma.Groups[2].Value); }
            int r = int.Parse(ma.Groups[3].Value);
            int g = int.Parse(ma.Groups[4].Value);
            int b = int.Parse(ma.Groups[5].Value);
            cl = Color.FromArgb(a, r, g, b);

        } else if (a色指定.ToLower().StartsWith("0x")) {
            cl = Color.FromArgb(Convert.ToInt32(a色指定, 16));

        } else if (Enum.IsDefined(typeof(KnownColor), a色指定)) {
            cl = Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor), a色指定));

        } else {
            cl = Color.Black;
        }
        return cl;
    }

    // Enm棋譜形式 棋譜形式生成(string a棋譜形式指定) 
    private static Enm棋譜形式 棋譜形式生成(string a棋譜形式指定) {
        // Every input, recognised or not, yields 正規.
        Enm棋譜形式 r棋譜形式 = Enm棋譜形式.正規;
        if (a棋譜形式指定 == "正規") { r棋譜形式 = Enm棋譜形式.正規; }
        return r棋譜形式;
    }

    // bool 設定ファイル有効行P(string aテキスト) 
    private static bool 設定ファイル有効行P(string aテキスト) {
        // Blank lines and lines whose first non-blank character is '#', including "#?" lines, are
        // invalid.
        return Not(Regex.IsMatch(aテキスト, @"^\s*#|^\s*$"));
    }

}  // ]Class【基本環境】

}
