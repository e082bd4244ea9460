/*
 * xUnit tests of the drawing in Stc作画, reached through a work's 開始図取得, 継続図取得 and 受方持駒表示切替図取得. They
 * check several things: frames share one size, and only the squares a move touches change.
 * Definition rows add height, and the defender-hand toggle alters only its row. A work with no
 * content still draws a board, and the EMF file holds the bitmap's pixels. Sample works are loaded
 * through 抽出Tests.標本抽出.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using static FmView3.Tests.抽出Tests;

namespace FmView3.Tests {
    public class 作画Tests {
        static Cls基本環境 基本 => Stc主制御.基本環境;
        static Cls従属環境 従属 => Stc主制御.従属環境;

        /// <summary>
        /// Compares pixel by pixel inside r, stopping at the first difference.
        /// </summary>
        static bool 同画素P(Bitmap a, Bitmap b, Rectangle r) {
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        // 変わった枡(…) 二つの図で画素の違う枡の位置（格子線を除く枡の内側で比べる）
        static List<int> 変わった枡(Cls作品 a作品, Bitmap a図1, Bitmap a図2) {
            var s = a作品.作画仕様;
            // Assumes a 9×9 board and shrinks each square by 2 pixels per side to skip grid lines.
            // It returns positions as file×10+rank in ascending order.
            return (from 筋 in Enumerable.Range(1, 9) from 段 in Enumerable.Range(1, 9)
                    let r = new Rectangle(s.盤面左 + (9 - 筋) * 従属.枡巾 + 2, s.盤面上 + 従属.筋段字高 + (段 - 1) * 従属.枡高 + 2, 従属.枡巾 - 4, 従属.枡高 - 4)
                    where Not(同画素P(a図1, a図2, r)) select 筋 * 10 + 段).OrderBy(x => x).ToList();
        }

        static bool Not(bool a) => !a;

        [Fact]
        public void 指手を進めた図は動いた駒の枡だけが変わる() {
            Cls作品 v作品 = 標本抽出("fmo-tsume3.fmo")[0];
            using (Bitmap v開始図 = v作品.開始図取得(基本, 従属))
            using (Bitmap v一手目 = v作品.継続図取得(1))
            using (Bitmap v三手目 = v作品.継続図取得(3)) {
                Assert.Equal(v開始図.Size, v一手目.Size);
                Assert.Equal(v作品.作画仕様.盤面右, v作品.作画仕様.盤面左 + 9 * 従属.枡巾);
                Assert.Equal(new[] { 23, 53 }, 変わった枡(v作品, v開始図, v一手目));
                // Three moves later, changes accumulate from every move played.
                Assert.Equal(new[] { 21, 23, 31, 32, 53 }, 変わった枡(v作品, v開始図, v三手目));
            }
        }

        [Fact]
        public void 手順の図はどれも開始図と同じ大きさになる() {
            Cls作品 v作品 = 標本抽出("fmo-anticirce.fmo")[0];
            // Switches to the second procedure before drawing its last frame.
            v作品.処理中手順番号 = 2;
            using (Bitmap v開始図 = v作品.開始図取得(基本, 従属))
            using (Bitmap v最終図 = v作品.継続図取得(v作品.総手数)) {
                Assert.Equal(v開始図.Size, v最終図.Size);
            }
        }

        [Fact]
        public void 駒定義行が多いと図はその分高くなる() {
            var v作品連 = 標本抽出("fm-simple.fmo");
            using (Bitmap v定義なし = v作品連[0].開始図取得(基本, 従属))
            using (Bitmap v定義一行 = v作品連[1].開始図取得(基本, 従属)) {
                // The sample's second work has exactly one definition row more than its first.
                Assert.Equal(従属.駒定義行高, v定義一行.Height - v定義なし.Height);
            }
        }

        [Fact]
        public void 受方持駒の表示切替は受方持駒の行だけを変える() {
            Cls作品 v作品 = 標本抽出("fmo-tsume3.fmo")[0];
            using (Bitmap v残り全部 = v作品.継続図取得(1))
            using (Bitmap v駒列 = v作品.受方持駒表示切替図取得(基本, 従属, 1)) {
                Assert.True(v作品.受方持駒表示切替Q);
                Assert.Equal(v残り全部.Height, v駒列.Height);
                // The top of the defender-hand row.
                int v行上 = 基本.最上段行間 + 従属.タイトル行高 + 従属.ルール行高;
                int v巾 = Math.Min(v残り全部.Width, v駒列.Width);
                // Only the defender-hand row differs; the rows above it and everything from the
                // file-number row down must match.
                Assert.False(同画素P(v残り全部, v駒列, new Rectangle(0, v行上, v巾, 従属.受持駒行高)));
                Assert.True(同画素P(v残り全部, v駒列, new Rectangle(0, 0, v巾, v行上)));
                Assert.True(同画素P(v残り全部, v駒列, new Rectangle(0, v作品.作画仕様.盤面上, v巾, v駒列.Height - v作品.作画仕様.盤面上)));
            }
        }

        [Fact]
        public void 作品がないときは空の盤を描く() {
            var v疑似作品 = new Cls作品(Enm棋譜形式.正規);
            using (Bitmap v図 = v疑似作品.開始図取得(基本, 従属))
            using (Bitmap v継続図 = v疑似作品.継続図取得(1)) {
                Assert.Equal(v図.Size, v継続図.Size);
                Assert.True(v疑似作品.作画仕様.盤面右 > v疑似作品.作画仕様.盤面左);
            }
        }

        [Fact]
        public void EMFは図をそのまま収める() {
            Cls作品 v作品 = 標本抽出("fmo-tsume3.fmo")[0];
            // Emf保存 draws from Stc主制御's displayed work, so this work is installed and selected as
            // number 1.
            Stc主制御.作品連 = new List<Cls作品> { v作品 };
            Stc主制御.表示中作品番号 = 1;
            string vパス = Path.GetTempFileName();
            Stc作画.Emf保存(2, vパス);
            byte[] b = File.ReadAllBytes(vパス);
            File.Delete(vパス);
            int 整数(int a位置) => BitConverter.ToInt32(b, a位置);
            using (Bitmap v図 = v作品.継続図取得(2)) {
                int w = v図.Width, h = v図.Height;
                Assert.Equal(1, 整数(0));
                Assert.Equal(0x464D4520, 整数(40));
                Assert.Equal(b.Length, 整数(48));
                // The header bounds are inclusive, at offsets 16 and 20.
                Assert.Equal(new[] { w - 1, h - 1 }, new[] { 整数(16), 整数(20) });
                Assert.Equal(0x51, 整数(88));
                // The bitmap header starts 80 bytes into the record, so its width and height sit
                // at 88+80+4 and 88+80+8.
                Assert.Equal(new[] { w, h }, new[] { 整数(88 + 80 + 4), 整数(88 + 80 + 8) });
                Assert.Equal(14, 整数(b.Length - 20));
                // Samples every 5th column and 7th row. Pixel (x, y) lies at
                // 88+120+((h−1−y)·w+x)·4 because rows are stored bottom-up.
                for (int y = 0; y < h; y += 7)
                    for (int x = 0; x < w; x += 5)
                        Assert.Equal(v図.GetPixel(x, y).ToArgb(), 整数(88 + 120 + ((h - 1 - y) * w + x) * 4));
            }
        }
    }
}
