/*
 * Static helpers used across the program. They cover message boxes titled FmView3, the program
 * folder, a timestamp and colour names. They also build move-count strings, parse digits and
 * normalise rule and condition text. Piece-code tests work on Enm駒CD ranges (attacker 55..108,
 * defender 109..162), with conversions between sides and a log of guessed origin squares.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FmView3 {
    // 共通の小道具（否定、通知箱、手数・数字・ルール文字列、盤面の駒コード判定）
    internal static class Utl {
        const string 見出し = "FmView3";

        public static bool Not(bool a真偽) => !a真偽;

        public static DialogResult WarningBox(string a文) {
            return MessageBox.Show(a文, 見出し, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ExclamationBox(string a文, bool a通常Q = true) {
            return MessageBox.Show(a文, 見出し, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static string パス区切 { get; } = Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// TrimEnd removes every trailing separator before one is added back, so the path ends with
        /// exactly one separator.
        /// </summary>
        public static string FMVIEW3_DIR { get; } = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + パス区切;  // プログラムのフォルダ（区切付き）

        public static string 時刻印 => "# " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public static string 色名(Color a色) {
            // Known colours are written by name, for example SeaShell; any other colour is written
            // as {A, R, G, B}.
            return a色.IsKnownColor ? a色.Name : $"{{{a色.A}, {a色.R}, {a色.G}, {a色.B}}}";
        }

        public static Enm棋譜形式 棋譜形式 { get; set; } = Enm棋譜形式.正規;

        // まで編集(int a手数, int a第2手数) 「まで17手」「まで17+1手」
        public static string まで編集(int a手数, int a第2手数) {
            // A nonzero second count splits the total; for example, (18, 1) gives まで17+1手.
            return a第2手数 == 0 ? $"まで{a手数}手" : $"まで{a手数 - a第2手数}+{a第2手数}手";
        }

        public static string 逆算まで編集(int a逆算手数, int a正算手数) => $"まで{a逆算手数}+{a正算手数}手";

        /// <summary>
        /// Maps a full-width digit to its value, or −1 for any other character.
        /// </summary>
        public static int 全2数(char a字) => "０１２３４５６７８９".IndexOf(a字);

        /// <summary>
        /// Maps 〇 through 九 to 0 through 9, or −1 for any other character.
        /// </summary>
        public static int 漢2数(char a字) => "〇一二三四五六七八九".IndexOf(a字);

        /// <summary>
        /// The optional れ and え match 入替パズル, 入れ替パズル, 入替えパズル and 入れ替えパズル, and all four become
        /// 入替えパズル.
        /// </summary>
        public static string ルール正規化(string aルール) => Regex.Replace(aルール.Trim(), "入れ?替え?パズル", "入替えパズル");

        // 条件正規化(string a条件) 英字の条件名を、条件を調べる側の表記に揃える。
        public static string 条件正規化(string a条件) {
            // Latin runs are upper-cased first, so the matches below ignore case; for example,
            // "anticirce" becomes アンチキルケ. ANTI-?CIRCE must be replaced before CIRCE, or only the
            // CIRCE part would change.
            string v = Regex.Replace(a条件.Trim(), "[A-Za-z]+", x => x.Value.ToUpperInvariant());
            v = Regex.Replace(v, "ANTI-?CIRCE", "アンチキルケ");
            v = v.Replace("CIRCE", "キルケ").Replace("MADRASI", "マドラシ").Replace("MESSIGNY", "Messigny");
            return v;
        }

        // 盤面の駒コード：攻方 55..108、受方 109..162（Cls局面.駒転）
        public static bool 攻方P(Enm駒CD a駒CD) => (int)a駒CD > 54 && (int)a駒CD <= 108;

        public static bool 受方P(Enm駒CD a駒CD) => (int)a駒CD > 108 && (int)a駒CD <= 162;

        /// <summary>
        /// Every code up to RA is a non-piece.
        /// </summary>
        static bool 非駒P(Enm駒CD a駒CD) => a駒CD <= Enm駒CD.RA;  // 空 岩 穽 HP YP RA

        static bool 王駒P(Enm駒CD a駒CD) => a駒CD == Enm駒CD.王 || a駒CD == Enm駒CD.玉 || a駒CD == Enm駒CD.攻王 || a駒CD == Enm駒CD.受玉;

        public static bool 駒存在P(Enm駒CD a駒CD) => Not(非駒P(a駒CD));

        public static bool 駒存在P(Enm駒CD[] a盤面, int a位置) => 駒存在P(a盤面[a位置]);

        // 線駒が通過できる枡（空、穽、攻方穽、受方穽）
        public static bool 透過舛P(Enm駒CD a駒CD) {
            return a駒CD == Enm駒CD.空 || a駒CD == Enm駒CD.穽 || a駒CD == Enm駒CD.HP || a駒CD == Enm駒CD.YP;
        }

        /// <summary>
        /// Kings become 攻王, and non-pieces and attacker codes stay as they are. Defender codes drop
        /// by 54, for example 110 → 56. Lower piece codes rise by 54.
        /// </summary>
        public static Enm駒CD 盤攻駒CD変換(Enm駒CD a駒CD) {
            if (王駒P(a駒CD)) return Enm駒CD.攻王;
            if (非駒P(a駒CD) || 攻方P(a駒CD)) return a駒CD;
            return 受方P(a駒CD) ? a駒CD - 54 : a駒CD + 54;
        }

        /// <summary>
        /// Kings become 受玉, and non-pieces and defender codes stay as they are. Attacker codes rise
        /// by 54, for example 56 → 110. Lower piece codes rise by 108.
        /// </summary>
        public static Enm駒CD 盤受駒CD変換(Enm駒CD a駒CD) {
            if (王駒P(a駒CD)) return Enm駒CD.受玉;
            if (非駒P(a駒CD) || 受方P(a駒CD)) return a駒CD;
            return 攻方P(a駒CD) ? a駒CD + 54 : a駒CD + 108;
        }

        public static Enm駒CD 盤攻受CD変換(Enm駒CD a駒CD) {
            // Swaps the side of a board piece, leaving non-pieces unchanged.
            return 攻方P(a駒CD) ? 盤受駒CD変換(a駒CD) : 受方P(a駒CD) ? 盤攻駒CD変換(a駒CD) : a駒CD;
        }

        // 動く駒が攻方の駒か（手番、彼の駒を動かすか）
        static bool 攻方駒手P(Enm手番 a手番, Enm手相2 a手相2) => (a手番 == Enm手番.攻番) != a手相2.HasFlag(Enm手相2.彼);

        // 盤駒CD変換(Cls指手 a指手) 動く駒の盤駒CD（駒属性の攻受、未設定なら手番と彼から。中立駒は誰が動かしても盤にある攻方の盤駒CD）
        public static Enm駒CD 盤駒CD変換(Cls指手 a指手) {
            // The 攻 or 中 flags force the attacker code and 受 forces the defender code. Only with
            // none of these set do the turn and 彼 decide.
            bool v攻Q = a指手.駒属性.HasFlag(Enm駒属性.攻) || a指手.駒属性.HasFlag(Enm駒属性.中)
                || (Not(a指手.駒属性.HasFlag(Enm駒属性.受)) && 攻方駒手P(a指手.手番, a指手.手相2));
            return v攻Q ? 盤攻駒CD変換(a指手.駒CD) : 盤受駒CD変換(a指手.駒CD);
        }

        public static bool 自駒存在P(Enm駒CD[] a盤面, int a位置, Enm手番 a手番, Enm手相2 a手相2) {
            return 攻方駒手P(a手番, a手相2) ? 攻方P(a盤面[a位置]) : 受方P(a盤面[a位置]);
        }

        public static bool 彼駒存在P(Enm駒CD[] a盤面, int a位置, Enm手番 a手番, Enm手相2 a手相2) {
            return 攻方駒手P(a手番, a手相2) ? 受方P(a盤面[a位置]) : 攻方P(a盤面[a位置]);
        }

        // 元位置を仮に決めた自動修正の記録（-1 で消去）
        public static List<string> 自動修正記録連 { get; } = new List<string>();

        public static void 自動修正記録(int a進行, string a生指手, int a仮元位置, string a方向) {
            // A negative 進行 clears the log instead of adding an entry.
            if (a進行 < 0) { 自動修正記録連.Clear(); return; }
            自動修正記録連.Add($"第{a進行}手 {a生指手} → 元位置{a仮元位置} {a方向}");
        }
    }
}
