/*
 * Checks that ファイル読込み returns the same lines for a file written in Shift_JIS (932), EUC-JP (51932)
 * or UTF-8 without a BOM (65001).
 */
using System.IO;
using System.Text;
using Xunit;

namespace FmView3.Tests {
    public class 入出力Tests {
        [Theory]
        [InlineData(932)]
        [InlineData(51932)]
        [InlineData(65001)]
        public void ファイル読込みは文字コードを見分ける(int a符号) {
            var v文 = new[] { "詰将棋：３手詰の例題です", "攻方：５二龍　持駒：飛", "受方：１一玉　１三銀", "手順：１二飛打　２一玉　３二龍　まで３手" };
            var vパス = Path.GetTempFileName();
            File.WriteAllLines(vパス, v文, a符号 == 65001 ? new UTF8Encoding(false) : Encoding.GetEncoding(a符号));
            Assert.Equal(v文, Stc入出力.ファイル読込み(vパス));
            File.Delete(vパス);
        }
    }
}
