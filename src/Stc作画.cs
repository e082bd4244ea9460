/*
 * Renders one position of a Cls作品 as a Bitmap, and can also write such a bitmap as a raster EMF
 * file. 作図 first builds the text lines with 文連生成. It measures those lines over every position so
 * that all frames of a sequence share one width, and stores the resulting layout in a Cls作画仕様 on
 * the work. It then paints the board through 盤作画 and the text rows from top to bottom. Squares are
 * located by 枡, which reads a position as file×10+rank with file 1 at the right edge. Emf保存 takes
 * its bitmap from the displayed work's 継続図取得.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace FmView3 {

// Cls作画仕様 作図の配置（画像の画素単位）
internal class Cls作画仕様 {
    public int 盤面左 { get; set; }
    public int 盤面右 { get; set; }   // 盤の右端（段の漢数字はこの右）
    public int 盤面上 { get; set; }   // 筋の数字行の上端（盤の格子はその下から）
    public int 画像巾 { get; set; }
    public int 画像高 { get; set; }
}

// Stc作画 作品の局面を図にする（上から、タイトル、ルール、受方持駒、筋、盤、攻方持駒、駒定義、指手）
internal static class Stc作画 {
    /// <summary>
    /// Rank labels, indexed by rank − 1.
    /// </summary>
    internal const string 漢数字 = "一二三四五六七八九";

    // 作図(Cls作品 a作品, int a進行, ...) 第a進行手の局面の図
    public static Bitmap 作図(Cls作品 a作品, int a進行, Cls基本環境 a基本, Cls従属環境 a従属, Size a作画サイズ) {
        List<string> v文連 = 文連生成(a作品, a進行);
        Cls作画仕様 s = new Cls作画仕様();
        int v文巾;
        // The 1×1 scratch bitmap only supplies a Graphics object for MeasureString.
        using (Bitmap bm = new Bitmap(1, 1))
        using (Graphics g = Graphics.FromImage(bm)) {
            // 手順のどの図も開始図と同じ大きさになるよう、手順の全局面の文（持駒・指手）で巾を測る
            var v全文連 = Enumerable.Range(0, a作品.局面連.Count).Select(k => 文連生成(a作品, k)).Append(v文連)
                .SelectMany(v => v.Select((x, i) => (文: x, 駒面Q: i == 2 || i == 3))).Distinct();
            // Entries at index 2 and 3 are the hand lines, so they are measured in the piece font
            // and all other lines in the word font. Distinct measures a repeated line only once.
            v文巾 = (int)v全文連.Select(x => g.MeasureString(x.文, x.駒面Q ? a基本.駒面字母 : a基本.語文字母).Width).DefaultIfEmpty().Max();
        }
        s.盤面左 = a基本.盤面左側間;
        // For example, left 20, 9 files and a square width of 40 give a right edge of 380.
        s.盤面右 = s.盤面左 + a作品.盤筋数 * a従属.枡巾;
        // The file-number row starts here. It sits below the top margin plus the title, rule and
        // defender-hand rows.
        s.盤面上 = a基本.最上段行間 + a従属.タイトル行高 + a従属.ルール行高 + a従属.受持駒行高;
        // Width is the larger of two values: the board plus one square for the rank numerals, or
        // the widest text. The right margin is then added, and the result never drops below the
        // requested size.
        s.画像巾 = Math.Max(Math.Max(s.盤面右 + a従属.枡巾, s.盤面左 + v文巾) + a基本.盤面右側間, a作画サイズ.Width);
        // Each 駒定義行 adds one 駒定義行高, so more definitions make a taller image.
        s.画像高 = Math.Max(s.盤面上 + a従属.筋段字高 + a作品.盤段数 * a従属.枡高 + a従属.攻持駒行高
            + a作品.駒定義行.Count * a従属.駒定義行高 + a従属.指手行高 + a基本.最上段行間, a作画サイズ.Height);
        // Kept on the work; the tests read it back to locate squares.
        a作品.作画仕様 = s;

        Bitmap o図 = new Bitmap(s.画像巾, s.画像高);
        using (Graphics g = Graphics.FromImage(o図)) {
            g.Clear(a基本.背景色);
            // The board is drawn before any text, which then overlays only the background.
            盤作画(g, a作品, a進行, a基本, a従属, s);
            int x = s.盤面左;
            int y = a基本.最上段行間;
            g.DrawString(v文連[0], a基本.語文字母, Brushes.Black, x, y);
            g.DrawString(v文連[1], a基本.語文字母, Brushes.Black, x, y += a従属.タイトル行高);
            // Index 2 is the defender hand, drawn in the piece font like the board glyphs.
            g.DrawString(v文連[2], a基本.駒面字母, Brushes.Black, x, y += a従属.ルール行高);
            // Jumps to just below the grid, past the file-number row and all ranks.
            y = s.盤面上 + a従属.筋段字高 + a作品.盤段数 * a従属.枡高;
            g.DrawString(v文連[3], a基本.駒面字母, Brushes.Black, x, y + a基本.攻持駒上行間);
            y += a従属.攻持駒行高;
            foreach (string v定義 in a作品.駒定義行) {
                g.DrawString(v定義, a基本.語文字母, Brushes.Black, x, y);
                y += a従属.駒定義行高;
            }
            // The last entry is always the move text, after the definition lines.
            g.DrawString(v文連.Last(), a基本.語文字母, Brushes.Black, x, y + a基本.指手上行間);
        }
        return o図;
    }

    // 文連生成(Cls作品 a作品, int a進行) タイトル、ルール、受方持駒、攻方持駒、駒定義…、指手の文
    static List<string> 文連生成(Cls作品 a作品, int a進行) {
        // A 進行 past the last position draws an empty default Cls局面.
        Cls局面 v局面 = (a進行 < a作品.局面連.Count) ? a作品.局面連[a進行] : new Cls局面();
        // When the defender hand is computed and the toggle is off, the line shows 残り全部 instead of
        // listing pieces.
        bool v残り全部Q = a作品.受方持駒計算Q && Utl.Not(a作品.受方持駒表示切替Q);
        // The order here fixes the indices that 作図 reads: 0 title, 1 rule, 2 defender hand, 3
        // attacker hand.
        var o文連 = new List<string> {
            a作品.処理中手順.タイトル ?? "", a作品.ルール条件手数行,
            "受方持駒　" + (v残り全部Q ? "残り全部" : 持駒文(a作品, v局面.受方持駒)), "攻方持駒　" + 持駒文(a作品, v局面.攻方持駒) };
        o文連.AddRange(a作品.駒定義行);
        o文連.Add(指手文(a作品, a進行));
        return o文連;
    }

    // 持駒文(...) 「飛　角　金2」（飛角金銀桂香歩、その後に妖精駒）、なければ「なし」
    internal static string 持駒文(Cls作品 a作品, Dictionary<Enm駒CD, int> a持駒, string a区切 = "　") {
        // An empty hand yields なし.
        if (a持駒.Count == 0) return "なし";
        // Codes up to 龍 sort on their negated value, so they come first, highest code first.
        // Higher codes follow in ascending order. A count is shown only above 1; for example, 金
        // held twice gives 金2.
        return string.Join(a区切, a持駒.OrderBy(x => (int)x.Key <= (int)Enm駒CD.龍 ? -(int)x.Key : (int)x.Key)
            .Select(x => a作品.駒適用辞書[x.Key].駒面 + (x.Value > 1 ? x.Value.ToString() : "")));
    }

    // 指手文(Cls作品 a作品, int a進行) 「開始図」「第N手目　▲正指手」（最後の手には まで… を続ける）
    internal static string 指手文(Cls作品 a作品, int a進行) {
        List<Cls指手> v指手連 = a作品.指手連;
        // Beyond the move list the text is empty.
        if (a進行 >= v指手連.Count) return "";
        Cls指手 v指手 = v指手連[a進行];
        // Index 0 is the start diagram. Other moves get ▲ for the attacker, △ for the defender and
        // no mark for any other 手番.
        string o文 = (a進行 == 0) ? "開始図"
            : $"第{v指手.表示進行}手目　{(v指手.手番 == Enm手番.攻番 ? "▲" : v指手.手番 == Enm手番.受番 ? "△" : "")}{v指手.正指手}";
        // If the next entry is a まで or 中断 marker, its 正指手 is appended after a full-width space on
        // the same line.
        if (a進行 + 1 < v指手連.Count && (v指手連[a進行 + 1].手番 == Enm手番.まで || v指手連[a進行 + 1].手番 == Enm手番.中断))
            o文 += "　" + v指手連[a進行 + 1].正指手;
        return o文;
    }

    // 盤作画(...) 筋の数字、盤、駒、影、枡飾、段の漢数字
    static void 盤作画(Graphics g, Cls作品 a作品, int a進行, Cls基本環境 a基本, Cls従属環境 a従属, Cls作画仕様 s) {
        int w = a従属.枡巾, h = a従属.枡高;
        int v格子上 = s.盤面上 + a従属.筋段字高;
        var v中央 = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        // Fills the board area first so that the grid lines draw over it.
        using (var v盤面筆 = new SolidBrush(a基本.盤面色)) g.FillRectangle(v盤面筆, s.盤面左, v格子上, s.盤面右 - s.盤面左, a作品.盤段数 * h);
        // Draws files+1 vertical lines and ranks+1 horizontal lines; the 2-pixel frame then
        // thickens the outer edge.
        for (int i = 0; i <= a作品.盤筋数; i++) g.DrawLine(Pens.Black, s.盤面左 + i * w, v格子上, s.盤面左 + i * w, v格子上 + a作品.盤段数 * h);
        for (int i = 0; i <= a作品.盤段数; i++) g.DrawLine(Pens.Black, s.盤面左, v格子上 + i * h, s.盤面右, v格子上 + i * h);
        using (var v枠筆 = new Pen(Color.Black, 2)) g.DrawRectangle(v枠筆, s.盤面左, v格子上, s.盤面右 - s.盤面左, a作品.盤段数 * h);
        // File numbers go through 枡左, so file 1 lands at the right-hand column.
        for (int v筋 = 1; v筋 <= a作品.盤筋数; v筋++)
            g.DrawString(v筋.ToString(), a基本.筋段字母, Brushes.Black, new RectangleF(枡左(s, a作品, v筋, w), s.盤面上, w, a従属.筋段字高), v中央);
        // Rank numerals sit in a one-square-wide column just right of the board, the column that
        // 作図 reserves in the width.
        for (int v段 = 1; v段 <= a作品.盤段数; v段++)
            g.DrawString(漢数字.Substring(v段 - 1, 1), a基本.筋段字母, Brushes.Black, new RectangleF(s.盤面右, v格子上 + (v段 - 1) * h, w, h), v中央);

        Cls局面 v局面 = (a進行 < a作品.局面連.Count) ? a作品.局面連[a進行] : new Cls局面();
        for (int v位置 = 0; v位置 < v局面.盤面.Length; v位置++) {
            if (v局面.盤面[v位置] == Enm駒CD.空) continue;
            Cls駒適用 v駒 = a作品.駒適用辞書[v局面.盤面[v位置]];
            // The first character of 盤駒面 sets the orientation: v or ~ turns the glyph 180°, n or +
            // turns it 90°, anything else stays upright. The rest of the string is the glyph
            // itself.
            char v頭 = v駒.盤駒面[0];
            float v角 = (v頭 == 'v' || v頭 == '~') ? 180 : (v頭 == 'n' || v頭 == '+') ? 90 : 0;
            // Each orientation takes its own vertical nudge from the settings.
            float v微調 = (v角 == 180) ? a基本.受盤駒微調直 : (v角 == 90) ? a基本.中盤駒微調直 : a基本.攻盤駒微調直;
            RectangleF v枡 = 枡(s, a作品, a従属, v位置);
            駒字作画(g, v駒.盤駒面.Substring(1), a基本.駒面字母, Brushes.Black, v枡, v角, v微調, v中央);
            // The 冠 flag adds a small 王 in the top-right third of the square.
            if (v駒.駒属性.HasFlag(Enm駒属性.冠)) g.DrawString("王", a基本.王格字母, Brushes.Black, v枡.Right - w / 3, v枡.Top);
        }
        // 影位置 0 means no shadow; otherwise a grey ■ marks that square.
        if (v局面.影位置 != 0) 駒字作画(g, "■", a基本.駒面字母, Brushes.DimGray, 枡(s, a作品, a従属, v局面.影位置), 0, a基本.攻盤駒微調直, v中央);
        if (a進行 < a作品.指手連.Count) {
            // Union merges the accumulated decorations with this move's own and drops duplicates
            // through Cls枡飾 value equality.
            foreach (Cls枡飾 v飾 in a作品.指手連[a進行].累積枡飾連.Union(a作品.指手連[a進行].枡飾連)) {
                // 不確 gives ？, 不確2 gives ○, 重複 gives □, and any other kind gives ！.
                string v印 = v飾.枡飾 == Enm枡飾.不確 ? "？" : v飾.枡飾 == Enm枡飾.不確2 ? "○" : v飾.枡飾 == Enm枡飾.重複 ? "□" : "！";
                g.DrawString(v印, a基本.王格字母, Brushes.Blue, 枡(s, a作品, a従属, v飾.位置).Location);
            }
        }
    }

    /// <summary>
    /// File 9 is at the left edge. For example, with 9 files file 1 starts at 盤面左 + 8 squares.
    /// </summary>
    static int 枡左(Cls作画仕様 s, Cls作品 a作品, int a筋, int a枡巾) => s.盤面左 + (a作品.盤筋数 - a筋) * a枡巾;

    static RectangleF 枡(Cls作画仕様 s, Cls作品 a作品, Cls従属環境 a従属, int a位置) {
        // A position splits as file = 位置/10 and rank = 位置%10. For example, 53 is file 5, rank 3,
        // whose top lies two squares below the grid top.
        return new RectangleF(枡左(s, a作品, a位置 / 10, a従属.枡巾), s.盤面上 + a従属.筋段字高 + (a位置 % 10 - 1) * a従属.枡高, a従属.枡巾, a従属.枡高);
    }

    // 駒字作画(...) 駒の字を枡の中央に、向きと下への微調整を付けて書く（二字の駒面は横を詰める）
    static void 駒字作画(Graphics g, string a字, Font a字母, Brush a筆, RectangleF a枡, float a角, float a微調, StringFormat a中央) {
        // Moves the origin to the square centre plus the downward nudge, so the rotation turns the
        // glyph about its centre.
        g.TranslateTransform(a枡.X + a枡.Width / 2, a枡.Y + a枡.Height / 2 + a微調);
        g.RotateTransform(a角);
        // Squeezes horizontally by 1/length and widens the layout box by the same factor. A
        // two-character glyph therefore fits the width of one square.
        g.ScaleTransform(1f / a字.Length, 1);
        g.DrawString(a字, a字母, a筆, new RectangleF(-a枡.Width * a字.Length / 2, -a枡.Height / 2, a枡.Width * a字.Length, a枡.Height), a中央);
        // Clears every transform so that later drawing on this Graphics is untransformed.
        g.ResetTransform();
    }

    // Emf保存(int a進行, string aパス) 表示中作品の第a進行手の図を、ラスターの EMF（EMR_HEADER、EMR_STRETCHDIBITS、EMR_EOF）で書く。
    // libgdiplus は Metafile を記録できないので、どの環境でもこの形で書く。
    public static void Emf保存(int a進行, string aパス) {
        using (Bitmap v図 = Stc主制御.表示中作品.継続図取得(a進行)) {
            // The file is an 88-byte header, a 120-byte stretch record before the pixels, the
            // pixels themselves, and a 20-byte end record. For example, a 100×50 image gives 20000
            // pixel bytes and 20228 bytes in total.
            int w = v図.Width, h = v図.Height, v画素長 = w * h * 4, v全長 = 88 + 120 + v画素長 + 20;
            var v画素 = new byte[v画素長];
            // A DIB with positive height is stored bottom-up, so output row y takes bitmap row
            // h−1−y. Each row is locked on its own as 32bpp ARGB.
            for (int y = 0; y < h; y++) {  // 下の行から
                BitmapData d = v図.LockBits(new Rectangle(0, h - 1 - y, w, 1), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                Marshal.Copy(d.Scan0, v画素, y * w * 4, w * 4);
                v図.UnlockBits(d);
            }
            using (var bw = new BinaryWriter(File.Create(aパス))) {
                void 整数(params int[] a値) { foreach (int v in a値) bw.Write(v); }
                // Header record: type 1 and size 88, inclusive pixel bounds, and the frame in
                // hundredths of a millimetre at 96 dpi. It ends with the signature, version, total
                // file size and a record count of 3.
                整数(1, 88, 0, 0, w - 1, h - 1, 0, 0, w * 2540 / 96, h * 2540 / 96, 0x464D4520, 0x10000, v全長, 3);
                bw.Write((short)1); bw.Write((short)0);
                // Description and palette counts are zero, followed by a reference device of
                // 1920×1080 pixels and its size in millimetres at 96 dpi.
                整数(0, 0, 0, 1920, 1080, (int)Math.Round(1920 * 25.4 / 96), (int)Math.Round(1080 * 25.4 / 96));
                // EMR_STRETCHDIBITS (0x51) holds bounds, destination and source rectangles, the
                // offsets and sizes of the bitmap header (80, 40) and pixels (120), RGB usage, the
                // SRCCOPY raster operation, and the destination size.
                整数(0x51, 120 + v画素長, 0, 0, w - 1, h - 1, 0, 0, 0, 0, w, h, 80, 40, 120, v画素長, 0, 0x00CC0020, w, h);
                // BITMAPINFOHEADER: size 40, then width and a positive height, which means
                // bottom-up rows.
                整数(40, w, h);
                bw.Write((short)1); bw.Write((short)32);
                // Uncompressed, with 3780 pixels per metre in both directions (about 96 dpi) and
                // no colour table.
                整数(0, v画素長, 3780, 3780, 0, 0);
                bw.Write(v画素);
                // EMR_EOF: type 14, size 20, no palette entries, palette offset 16, and the final
                // size field repeating 20.
                整数(14, 20, 0, 16, 20);
            }
        }
    }
}

}
