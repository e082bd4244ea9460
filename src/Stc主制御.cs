/*
 * Acts as the single static hub for viewer state: the settings object 基本環境 (most properties here
 * just forward to it), the derived 従属環境, the list of loaded works 作品連, and the current work
 * number, procedure number and progress. Loading from a file or the clipboard replaces 作品連 and
 * resets the position. Navigation moves through procedures and works and wraps around at both
 * ends. Image, save and capture requests are handed to the displayed work at the current progress.
 * The placeholder 疑似作品 keeps 作品連 non-empty, so 表示中作品 always has an element to return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace FmView3
{
    static class Stc主制御
    {
        /// <summary>
        /// Zero until 釦帯高設定 is called, so 小窓開始直位置 leaves out the button strip until then.
        /// </summary>
        static int 釦帯高 { get; set; } = 0; //フォームから初期化される

        public static Cls基本環境 基本環境 { get; set; }

        public static Cls基本環境 更新比較元基本環境 { get; set; }

        public static int 開始平位置 { get => 基本環境.開始平位置; set => 基本環境.開始平位置 = value; }

        public static int 開始直位置 { get => 基本環境.開始直位置; set => 基本環境.開始直位置 = value; }

        /// <summary>
        /// Left edge of the small window: the board's right edge plus one 枡巾, measured from the
        /// stored start position.
        /// </summary>
        public static int 小窓開始平位置
        {
            get => 開始平位置 + 表示中作品.作画仕様.盤面右 + 従属環境.枡巾;
        }

        public static int 小窓開始直位置
        {
            get => 開始直位置 + 釦帯高 + 表示中作品.作画仕様.盤面上 + 従属環境.筋段字高;
        }

        public static System.Drawing.Color 背景色
        {
            get => 基本環境.背景色;
        }

        public static string 入力フォルダ { get => 基本環境.入力フォルダ; set => 基本環境.入力フォルダ = value; }

        public static string 保存フォルダ { get => 基本環境.保存フォルダ; set => 基本環境.保存フォルダ = value; }

        public static string 撮影フォルダ { get => 基本環境.撮影フォルダ; set => 基本環境.撮影フォルダ = value; }

        public static string 退避入力ファイル名 { get; set; } = "";

        public static string 入力ファイル名 { get => 基本環境.入力ファイル名; set => 基本環境.入力ファイル名 = value; }

        public static string 保存ファイル名 { get => 基本環境.保存ファイル名; set => 基本環境.保存ファイル名 = value; }

        public static string 撮影ファイル名 { get => 基本環境.撮影ファイル名; set => 基本環境.撮影ファイル名 = value; }

        public static string 入力形式 { get => 基本環境.入力形式; set => 基本環境.入力形式 = value; }

        public static Enm棋譜形式 棋譜形式 { get => 基本環境.棋譜形式; set => 基本環境.棋譜形式 = value; }

        public static string 保存形式 { get => 基本環境.保存形式; set => 基本環境.保存形式 = value; }

        public static string 撮影形式 { get => 基本環境.撮影形式; set => 基本環境.撮影形式 = value; }

        public static int 表示速度 { get => 基本環境.表示速度; set => 基本環境.表示速度 = value; }

        public static string 空白キー動作 { get => 基本環境.空白キー動作; set => 基本環境.空白キー動作 = value; }

        public static Cls従属環境 従属環境 { get; set; }

        public static Cls作品 疑似作品 { get; set; }

        public static List<Cls作品> 作品連 { get; set; }

        /// <summary>
        /// Counts only real works: a list whose first element is the placeholder reports zero, so
        /// 作品なしQ and 手順数 treat the no-data state as empty.
        /// </summary>
        public static int 作品数
        {
            get
            {
                if (作品連 == null || 作品連.Count == 0) return 0; //これないと初期化が少なくとも3回走ってしまう
                return (作品連[0] == 疑似作品) ? 0 : 作品連.Count;
            }
        }

        public static bool 作品なしQ
        {
            get => 作品数 == 0;
        }

        public static int 表示中作品番号 { get; set; } = 0;

        public static Cls作品 表示中作品
        {
            // Work numbers are 1-based, and 0 maps to index 0, which is the placeholder when
            // nothing is loaded; for example, number 3 reads 作品連[2].
            get => (表示中作品番号 == 0) ? 作品連[0] : 作品連[表示中作品番号 - 1];
        }

        public static int 手順数
        {
            get => (作品数 == 0) ? 0 : 表示中作品.手順連.Count;
        }

        public static int 表示中手順番号 //手順は、表示中作品.処理中手順番号で一意に定まるので、これに付随する
        {
            get => 表示中作品.処理中手順番号;
            set => 表示中作品.処理中手順番号 = value;
        }

        public static Cls手順 表示中手順
        {
            get => 表示中作品.処理中手順;
        }

        public static int 表示中進行 { get; set; } = 0;

        public static bool 開始図Q
        {
            get => 表示中進行 == 0;
        }

        /// <summary>
        /// Asks the work whether the position one step past the current progress is the final one.
        /// </summary>
        public static bool 終了図Q
        {
            get => 表示中作品.終了局面P(表示中進行 + 1);
        }

        public static string 状態帯文字列
        {
            get
            {
                var 状態帯1 = $"作品：{表示中作品番号}/{作品数}";
                var 状態帯2 = $"手順：{表示中手順番号}/{手順数}";
                var 状態帯3 = "";
                if (作品数 > 0)
                {
                    状態帯3 = 入力ファイル名;
                    // Only files get the lowercase extension appended, so "abc" read as ".fmo"
                    // shows "ファイル：abc.fmo", while a clipboard load shows the bare name.
                    if (入力ファイル名 != "クリップボード") 状態帯3 += 入力形式;
                }

                return 状態帯1 + "　" + 状態帯2 + "　" + "ファイル：" + 状態帯3;
            }
        }

        public static int 最大作品数 { get => 基本環境.最大作品数; }

        public static int 最大手順数 { get => 基本環境.最大手順数; }

        /// <summary>
        /// Order matters here: 基本環境 must exist before the comparison copy, 従属環境 and 棋譜形式 (which
        /// reads it) are used.
        /// </summary>
        static Stc主制御()
        {
            基本環境 = new Cls基本環境();
            更新比較元基本環境 = new Cls基本環境(基本環境);
            従属環境 = new Cls従属環境(基本環境);
            疑似作品 = new Cls作品(棋譜形式);
            作品連 = new List<Cls作品>() { 疑似作品 };
        }

        public static void 釦帯高設定(int a釦帯高)
        {
            釦帯高 = a釦帯高;
        }

        public static void 作品読込み(string aファイル名)
        {
            // The full path gives the folder and the read path, while the name and extension are
            // taken from the argument as given.
            var path = System.IO.Path.GetFullPath(aファイル名); //GetFullPathはフォルダも大文字小文字も統一できる
            入力フォルダ = System.IO.Path.GetDirectoryName(path);
            入力ファイル名 = System.IO.Path.GetFileNameWithoutExtension(aファイル名); //作品読込み請負で使わない、　状態帯文字列で使用する。
            入力形式 = System.IO.Path.GetExtension(aファイル名).ToLower(); //作品読込み請負で使わない、　状態帯文字列で使用する。
            // Lines with no non-whitespace character are dropped before extraction; the original
            // argument is passed on only for the warning text.
            作品読込み請負(Stc入出力.ファイル読込み(path).Where(x => Regex.IsMatch(x, @"\S")).ToList(), aファイル名);
        }

        public static void 作品読込み()
        {
            退避入力ファイル名 = 入力ファイル名; //一度、アップデートしても元に戻れるように退避
            入力ファイル名 = "クリップボード"; //作品読込み請負で使わない、　状態帯文字列で使用する。
            作品読込み請負(Stc入出力.クリップボード読込み().Where(x => Regex.IsMatch(x, @"\S")).ToList());
        }

        /// <summary>
        /// If extraction yields no works (empty list, or one starting with the placeholder), this
        /// warns and restores the placeholder state; otherwise it selects the first procedure of
        /// the first work.
        /// </summary>
        static void 作品読込み請負(List<string> a文書, string aファイル名 = "クリップボード")
        {
            作品連 = Stc抽出.作品抽出(a文書);
            if (作品数 == 0)
            {
                Utl.WarningBox("☆" + System.IO.Path.GetFileName(aファイル名) + "には\r\n有効な作品データがありません...");
                作品連 = new List<Cls作品> { 疑似作品 }; //読込んだ作品全部にエラーがあったときは、作品連を[疑似作品]に戻す。
                // The work number must be set before the procedure number, because the procedure
                // setter writes into whichever work is currently displayed.
                表示中作品番号 = 0;
                表示中手順番号 = 0;
                表示中進行 = 0;
                return;
            }

            表示中作品番号 = 1;
            表示中手順番号 = 1;
            表示中進行 = 0;
        }

        public static System.Drawing.Bitmap 開始図取得()
        {
            return 表示中作品.開始図取得(基本環境, 従属環境);
        }

        public static System.Drawing.Bitmap 作画サイズ変更(System.Drawing.Size a作画サイズ)
        {
            return 表示中作品.継続図取得(表示中進行, a作画サイズ); //作品数＝０なら、開始図取得呼出しに化ける
        }

        /// <summary>
        /// There are three modes: a全進Q jumps to the work's 総手数, a nonzero a指進 sets an absolute
        /// progress, and otherwise progress goes up by one; the new value goes straight to 継続図取得.
        /// </summary>
        public static System.Drawing.Bitmap 進表示図取得(int a指進 = 0, bool a全進Q = false)
        {
            if (a全進Q)
                表示中進行 = 表示中作品.総手数;
            else if (a指進 != 0)
                表示中進行 = a指進;
            else
                表示中進行++;
            return 表示中作品.継続図取得(表示中進行); //作品数＝０なら、開始図取得呼出しに化ける
        }

        public static System.Drawing.Bitmap 戻表示図取得(bool a全戻Q = false)
        {
            if (a全戻Q)
                表示中進行 = 0;
            else
                表示中進行--;
            return 表示中作品.継続図取得(表示中進行); //作品数＝０なら、開始図取得呼出しに化ける
        }

        public static System.Drawing.Bitmap 受方持駒表示切替図取得()
        {
            return 表示中作品.受方持駒表示切替図取得(基本環境, 従属環境, 表示中進行);
        }

        /// <summary>
        /// Going below procedure 1 selects the previous work (wrapping from 1 to the last work) and
        /// then its last procedure, since 手順数 now reads the new work. Example: with 3 works, work 1
        /// procedure 1 becomes work 3 at its last procedure. Progress always restarts at the
        /// opening position.
        /// </summary>
        public static void 前図移動()
        {
            表示中手順番号--;
            if (表示中手順番号 < 1)
            {
                表示中作品番号--;
                if (表示中作品番号 < 1) 表示中作品番号 = 作品数;
                表示中手順番号 = 手順数;
            }
            表示中進行 = 0;
        }

        /// <summary>
        /// Mirror of 前図移動: past the last procedure it goes to the next work, wrapping from the last
        /// to work 1, and selects procedure 1.
        /// </summary>
        public static void 次図移動()
        {
            表示中手順番号++;
            if (表示中手順番号 > 手順数)
            {
                表示中作品番号++;
                if (表示中作品番号 > 作品数) 表示中作品番号 = 1;
                表示中手順番号 = 1;
            }
            表示中進行 = 0;
        }

        /// <summary>
        /// The single-work and single-procedure cases are checked first, so their messages name
        /// only procedures or only works.
        /// </summary>
        public static string 次図移行問文取得() //移動先がこれ以上ない場合に、最初に移動することを問う文章
        {
            if (作品数 == 1) //作品数１の場合
            {
                if (表示中手順番号 + 1 > 手順数) return "これ以上手順はありません。\r\n最初の手順に移動しますか？";
                return "次の手順に移動しますか？";
            }
            if (手順数 == 1) //手順数１の場合
            {
                if (表示中作品番号 + 1 > 作品数) return "これ以上作品はありません。\r\n最初の作品に移動しますか？";
                return "次の作品に移動しますか？";
            }
            if (表示中手順番号 + 1 > 手順数) //通常の場合
            {
                if (表示中作品番号 + 1 > 作品数) return "これ以上作品はありません。\r\n最初の作品に移動しますか？";
                return "これ以上手順はありません。\r\n次の作品に移動しますか？";
            }
            return "次の手順に移動しますか？";
        }

        /// <summary>
        /// Returns an empty string when a step back is still possible, so a non-empty result means
        /// the caller is at the very start. In the normal case this needs both procedure 1 and work
        /// 1.
        /// </summary>
        public static string 先頭問文取得() //移動先がこれ以上ない場合に、最後に移動することを問う文章
        {
            if (作品数 == 1) //作品数１の場合
            {
                if (表示中手順番号 - 1 <= 0) return "すでに最初の手順です。\r\n最後の手順に移動しますか？";
            }
            else if (手順数 == 1) //手順数１の場合
            {
                if (表示中作品番号 - 1 <= 0) return "すでに最初の作品です。\r\n最後の作品に移動しますか？";
            }
            else //通常の場合
            {
                if (表示中手順番号 - 1 <= 0 && 表示中作品番号 - 1 <= 0) return "すでに最初の作品です。\r\n最後の作品に移動しますか？";
            }
            return "";
        }

        /// <summary>
        /// Returns an empty string unless the position is at the very end; in the normal case this
        /// needs both the last procedure and the last work.
        /// </summary>
        public static string 末尾問文取得() //移動先がこれ以上ない場合に、最初に移動することを問う文章
        {
            if (作品数 == 1) //作品数１の場合
            {
                if (表示中手順番号 + 1 > 手順数) return "これ以上手順はありません。\r\n最初の手順に移動しますか？";
            }
            else if (手順数 == 1) //手順数１の場合
            {
                if (表示中作品番号 + 1 > 作品数) return "これ以上作品はありません。\r\n最初の作品に移動しますか？";
            }
            else //通常の場合
            {
                if (表示中手順番号 + 1 > 手順数 && 表示中作品番号 + 1 > 作品数) return "これ以上作品はありません。\r\n最初の作品に移動しますか？";
            }
            return "";
        }

        /// <summary>
        /// The folder, name and lowercase extension are stored in 基本環境 before dispatching. Unknown
        /// extensions are saved as .fmo, and .fdb writes nothing.
        /// </summary>
        public static void 作品書出し(string aファイル名)
        {
            var path = System.IO.Path.GetFullPath(aファイル名); //GetFullPathはフォルダも大文字小文字も統一できる
            保存フォルダ = System.IO.Path.GetDirectoryName(path);
            保存ファイル名 = System.IO.Path.GetFileNameWithoutExtension(aファイル名);
            保存形式 = System.IO.Path.GetExtension(aファイル名).ToLower();

            switch (保存形式)
            {
                case ".fmo":
                default:
                    表示中作品.Fmo保存(path);
                    break;
                case ".xml":
                    表示中作品.Xml保存(path);
                    break;
                case ".fdb":
                    break;
            }
        }

        /// <summary>
        /// .emf and any unknown extension are drawn by Stc作画, not by the work; .txt and .fmi are
        /// written by the displayed work. All of them use the current progress.
        /// </summary>
        public static void 作品撮影(string aファイル名)
        {
            var path = System.IO.Path.GetFullPath(aファイル名); //GetFullPathはフォルダも大文字小文字も統一できる
            撮影フォルダ = System.IO.Path.GetDirectoryName(path);
            撮影ファイル名 = System.IO.Path.GetFileNameWithoutExtension(aファイル名);
            撮影形式 = System.IO.Path.GetExtension(aファイル名).ToLower();

            switch (撮影形式)
            {
                case ".emf":
                default:
                    Stc作画.Emf保存(表示中進行, path);
                    break;
                case ".txt":
                    表示中作品.Txt保存(表示中進行, path);
                    break;
                case ".fmi":
                    表示中作品.Fmi保存(表示中進行, path);
                    break;
            }
        }

        /// <summary>
        /// Passes the copy made in the static constructor as the comparison source for the current
        /// settings.
        /// </summary>
        public static void 設定ファイル書出し()
        {
            基本環境.設定ファイル書込み(更新比較元基本環境);
        }
    }
}
