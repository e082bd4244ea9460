/*
 * Reads text files and the clipboard as lists of lines, and writes lines to files. When reading a
 * file, its bytes are first classified heuristically to choose a text encoding, falling back to
 * Encoding.Default when no result is found. Lines are split only on Environment.NewLine and
 * trailing whitespace is trimmed.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace FmView3
{
    static class Stc入出力
    {
        /// <summary>
        /// Shared separator array for the String.Split calls in both readers.
        /// </summary>
        static string[] 改行 { get; } = new[] { Environment.NewLine };

        public static List<string> ファイル読込み(string aファイル名)
        {
            var 文書 = new List<string> { };

            // Any failure while detecting, opening or reading is swallowed, and the caller gets
            // the empty list.
            try
            {
                var r = ファイルコード取得(aファイル名);
                if (r == null)
                    r = Encoding.Default;
                using (var sr = new StreamReader(aファイル名, r))
                {
                    文書 = sr.ReadToEnd().Split(改行, StringSplitOptions.None).Select(x => x.TrimEnd()).ToList();
                    // A file ending in a newline would otherwise yield one trailing empty line;
                    // the clipboard reader does not remove it.
                    if (文書.LastOrDefault() == "") 文書.RemoveAt(文書.Count - 1);
                }
            }
            catch
            {
            }
            return 文書;
        }

        public static List<string> クリップボード読込み()
        {
            var 文書 = new List<string> { };
            if (Clipboard.ContainsText())
            {
                文書 = Clipboard.GetText().Split(改行, StringSplitOptions.None).Select(x => x.TrimEnd()).ToList();
            }
            return 文書;
        }

        public static void ファイル書込み(string aファイル名, bool a追加書きQ, List<string> a文書, Encoding aEncoding = null)
        {
            // A null encoding falls back to Encoding.Default. a追加書きQ chooses appending over
            // overwriting, and each string is written followed by a line terminator.
            var r = (aEncoding == null) ? Encoding.Default : aEncoding;
            using (var sw = new StreamWriter(aファイル名, a追加書きQ, r))
                foreach (var s in a文書) sw.WriteLine(s);
        }

        /// <summary>
        /// Loads the whole file into memory, not just a leading mark, because every detection pass
        /// scans all the bytes.
        /// </summary>
        private static Encoding ファイルコード取得(string pパス) //StreamReaderのバグ対応
        {
            byte[] btsBom = null;
            using (var fs = new FileStream(pパス, FileMode.Open, FileAccess.Read))
            {
                btsBom = new byte[fs.Length];
                fs.Read(btsBom, 0, btsBom.Length);
            }
            return コード取得(btsBom);
        }

        /// <summary>
        /// Runs passes in a fixed order, and the first decisive pass returns: control bytes, pure
        /// 7-bit ASCII, JIS escape sequences, then byte-pattern scores. null means undecided, and
        /// the caller then uses Encoding.Default.
        /// </summary>
        private static Encoding コード取得(byte[] pバイト列)
        {
            if (pバイト列 == null) return null;
            var iLen = pバイト列.Length;
            byte b1, b2, b3, b4;                    //判定用
            var binCtrl = false;                 //バイナリ制御コード検出フラグ
            bool tJIS;      //文字コードの暫定判定
            int pSJIS, pEUC, pUTF8;             //文字コードのヒット率

            //バイナリ制御コードの検出
            for (int i = 0; i < iLen; i++)                    //配列内の全バイト
            {
                b1 = pバイト列[i];
                if (b1 <= 0x06 || b1 == 0x7F || b1 == 0xFF)   //バイナリ制御コードと思わしき文字コード
                {
                    binCtrl = true;
                    // A zero byte followed by a byte at or below 0x7F is taken as UTF-16
                    // little-endian. Example: 41 00 42 00 matches at the first 00.
                    if (b1 == 0x00 && i < iLen - 1 && pバイト列[i + 1] <= 0x7F) //0x00が検出された場合
                    {
                        return Encoding.Unicode;   //Unicode確定
                    }
                }
            }

            // Any other control-like byte, including a 0x00 as the last byte, gives up with null.
            if (binCtrl == true) return null;           //制御文字があったら終了

            //ASCII(7bit)べた判定
            tJIS = true;
            for (int i = 0; i < iLen; i++)
            {
                b1 = pバイト列[i];
                // ESC is excluded here so that escape-based text still reaches the JIS pass below.
                if (b1 == 0x1B || b1 >= 0x80)
                {
                    tJIS = false;
                    break;
                }
            }
            if (tJIS == true) return Encoding.ASCII;

            //ISO-2022-JP(JIS)系
            //JIS X 0201 かな英語  JIS 8bit
            //[Ir] 02/08 02/04 04/09
            //[Ir] 02/08 02/02 04/10
            // JIS漢字  JIS漢字 7bit
            //[Ir] 02/04 04/00
            //[Ir] 02/04 04/02
            for (int i = 0; i < iLen - 2; i++)
            {
                b1 = pバイト列[i];
                b2 = pバイト列[i + 1];
                b3 = pバイト列[i + 2];

                // Any recognised escape sequence returns the same JIS encoding at once; an ESC
                // without a match is ignored and scanning continues.
                if (b1 == 0x1B) //ESC
                {
                    if (b2 == 0x24 && b3 == 0x40)       //KanjiOut  ESC $ @
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == 0x24 && b3 == 0x42)  //KanjiOut  ESC $ B
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == 0x28 && (b3 == 0x42 || b3 == 0x4A))  //AsciiIn ESC ( B  AsciiIn ESC ( J
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (b2 == 0x28 && b3 == 0x49)  //JISX0201 1976 Kana  
                    {
                        return Encoding.GetEncoding(50220);
                    }
                    else if (i < iLen - 3) //残り長があるか？
                    {
                        b4 = pバイト列[i + 3];
                        if (b2 == 0x24 && b3 == 0x28 && b4 == 0x44) //JISX0212 
                        {
                            return Encoding.GetEncoding(50220);
                        }
                        else if (i < iLen - 5 && b2 == 0x26 && b3 == 0x40 && b4 == 0x1B && pバイト列[i + 4] == 0x24 && pバイト列[i + 5] == 0x42) //JISX0208 1990 
                        {
                            return Encoding.GetEncoding(50220);
                        }
                    }
                }
            }

            //当たり判定用
            pSJIS = 0;
            pEUC = 0;
            pUTF8 = 0;

            /* SJIS と EUC-JP の判定 */
            for (int i = 0; i < iLen - 1; i++)
            {
                b1 = pバイト列[i];
                b2 = pバイト列[i + 1];
                if ((b1 >= 0x81 && b1 <= 0x9F) || (b1 >= 0xE0 && b1 <= 0xFC))   //第1バイト(SJIS)
                {
                    if ((b2 >= 0x40 && b2 <= 0x7E) || (b2 >= 0x80 && b2 <= 0xFC))   //第2バイト(共通)
                    {
                        pSJIS += 2;
                        i += 1;
                    }
                }
            }
            for (int i = 0; i < iLen - 1; i++)
            {
                b1 = pバイト列[i];
                b2 = pバイト列[i + 1];
                if ((b1 >= 0xA1 && b1 <= 0xFE) && (b2 >= 0xA1 && b2 <= 0xFE) || (b1 == 0x8E && b2 >= 0xA1 && b2 <= 0xDF)) //2バイト
                {
                    pEUC += 2;
                    i += 1;
                }
                else if (i < iLen - 2)  //残り長があるか？
                {
                    b3 = pバイト列[i + 2];
                    if (b1 == 0x8F && b2 >= 0xA1 && b2 <= 0xFE && b3 >= 0xA1 && b3 <= 0xFE) //3バイト
                    {
                        pEUC += 3;
                        i += 2;
                    }
                }
            }

            /* UTF-8 の判定 */
            for (int i = 0; i < iLen - 1; i++)
            {
                b1 = pバイト列[i];
                b2 = pバイト列[i + 1];
                if ((b1 >= 0xC0 && b1 <= 0xDF) && (b2 >= 0x80 && b2 <= 0xBF)) //2バイト
                {
                    pUTF8 += 2;
                    i += 1;
                }
                else if (i < iLen - 2)  //残り長があるか？
                {
                    b3 = pバイト列[i + 2];
                    if ((b1 >= 0xE0 && b1 <= 0xEF) && (b2 >= 0x80 && b2 <= 0xBF) && (b3 >= 0x80 && b3 <= 0xBF)) //3バイト
                    {
                        pUTF8 += 3;
                        i += 2;
                    }
                }
            }

            /* 最も確立の高い文字コードを、文字コードと判定 */
            if (pEUC > pSJIS && pEUC > pUTF8) return Encoding.GetEncoding(51932);
            else if (pSJIS > pEUC && pSJIS > pUTF8) return Encoding.GetEncoding(932);
            else if (pUTF8 > pEUC && pUTF8 > pSJIS) return Encoding.UTF8;
            else return null;               //どれでもない場合（環境依存コードの場合）
        }
    }
}
