/*
 * Round-trip tests for saving. Each save writes to a fixed temporary file, which is read back
 * through Stc入出力.ファイル読込み and 抽出 and then compared with the source. An FMO save appends, while the
 * TXT and FMI saves write a single position as a new work.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using static FmView3.Tests.抽出Tests;

namespace FmView3.Tests {
    public class 保存Tests {
        static string 一時パス(string a拡張子) {
            string vパス = Path.Combine(Path.GetTempPath(), "FmView3試験" + a拡張子);
            // The file is deleted first so that the append test starts from nothing.
            File.Delete(vパス);
            return vパス;
        }

        static List<Cls作品> 読戻し(string aパス) => 抽出(Stc入出力.ファイル読込み(aパス));

        // 作品要約(Cls作品 a作品) 作品を見比べるための文字列（題、ルール、盤、持駒、駒定義、各手順の指手）
        static string 作品要約(Cls作品 a作品) {
            // The Select switches 処理中手順番号 as a side effect, and ToList runs it before the reset to
            // the first procedure.
            var v手順連 = Enumerable.Range(1, a作品.手順連.Count).Select(k => { a作品.処理中手順番号 = k; return 正指手列(a作品); }).ToList();
            a作品.処理中手順番号 = 1;
            return string.Join("\n", new[] { a作品.タイトル行, a作品.ルール条件手数行.Trim(), string.Join("/", a作品.盤面行), a作品.攻方持駒行, a作品.受方持駒行,
                string.Join("/", a作品.駒定義行) }.Concat(v手順連));
        }

        [Fact]
        public void FMOに保存した作品は書き足され同じ作品として読み戻せる() {
            Cls作品 v作品1 = 標本抽出("fmo-tsume3.fmo")[0];
            Cls作品 v作品2 = 標本抽出("fdb-2works.fdb")[1];
            string vパス = 一時パス(".fmo");
            v作品1.Fmo保存(vパス);
            // A second save to the same path appends, so two works are read back.
            v作品2.Fmo保存(vパス);
            var v読戻し = 読戻し(vパス);
            Assert.Equal(2, v読戻し.Count);
            Assert.Equal(作品要約(v作品1), 作品要約(v読戻し[0]));
            Assert.Equal(作品要約(v作品2), 作品要約(v読戻し[1]));
        }

        [Fact]
        public void XMLに保存した作品は同じ指手と局面で読み戻せる() {
            Cls作品 v作品 = 標本抽出("xml-retro.xml")[0];
            string vパス = 一時パス(".xml");
            v作品.Xml保存(vパス);
            Cls作品 v読戻し = 読戻し(vパス).Single();
            Assert.Equal(v作品.ルール条件手数行, v読戻し.ルール条件手数行);
            Assert.Equal(正指手列(v作品), 正指手列(v読戻し));
            Assert.Equal(v作品.局面連.Select(x => 局面文字列(v作品, x)), v読戻し.局面連.Select(x => 局面文字列(v読戻し, x)));
        }

        [Fact]
        public void TXTの撮影はその局面から始まる作品として読み戻せる() {
            Cls作品 v作品 = 標本抽出("fmo-tsume3.fmo")[0];
            string vパス = 一時パス(".txt");
            v作品.Txt保存(2, vパス);
            Cls作品 v読戻し = 読戻し(vパス).Single();
            Assert.Equal(0, v読戻し.総手数);
            Assert.Equal(局面文字列(v作品, v作品.局面連[2]), 局面文字列(v読戻し, v読戻し.局面連[0]));
        }

        [Fact]
        public void FMIの撮影は残りの手数と受先で読み戻せる() {
            Cls作品 v作品 = 標本抽出("fmo-tsume3.fmo")[0];
            string vパス = 一時パス(".fmi");
            v作品.Fmi保存(1, vパス);
            Cls作品 v読戻し = 読戻し(vパス).Single();
            // The sample has 3 moves; a snapshot after move 1 leaves 2.
            Assert.Equal(2, v読戻し.指定手数);
            Assert.Contains("受先", v読戻し.条件);
            Assert.Equal(局面文字列(v作品, v作品.局面連[1]), 局面文字列(v読戻し, v読戻し.局面連[0]));
        }
    }
}
