/*
 * Parsing tests for Stc抽出.作品抽出 over sample files and inline text, plus helpers the other test
 * classes import. 抽出 drops blank lines and closes dialogs, and 標本抽出 reads from the samples folder.
 * 正指手列 joins the moves after the start, and 局面文字列 prints a position as text. The cases cover KIF,
 * FMO, FDB and XML input, second procedures, pieces defined in option lines, and text with no
 * work.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace FmView3.Tests {
    public class 抽出Tests {
        // 文書を Stc主制御 と同じく空行を除いて作品抽出にかける
        internal static List<Cls作品> 抽出(IEnumerable<string> a文書) {
            // Trim() != "" also drops lines made only of whitespace.
            return 小道具.通知箱を閉じて(() => Stc抽出.作品抽出(a文書.Where(x => x.Trim() != "").ToList()));
        }

        internal static List<Cls作品> 標本抽出(string aファイル名) => 抽出(Stc入出力.ファイル読込み(Utl.FMVIEW3_DIR + "samples/" + aファイル名));

        /// <summary>
        /// Entry 0 is the start diagram, so it is skipped; the closing まで entry is kept, as the
        /// expected strings show.
        /// </summary>
        internal static string 正指手列(Cls作品 a作品) => string.Join(" ", a作品.指手連.Skip(1).Select(x => x.正指手));

        // 局面文字列(Cls作品 a作品, Cls局面 a局面) 「23攻龍 31受玉 | 攻:金1 | 受:歩18」（駒は駒面で）
        internal static string 局面文字列(Cls作品 a作品, Cls局面 a局面) {
            // For example, "23攻龍 31受玉 | 攻: | 受:飛1": squares appear in index order with side and
            // face, hands as face plus count joined by commas, and an empty hand leaves nothing
            // after the colon.
            string 面(Enm駒CD x) => a作品.駒適用辞書[x].駒面;
            string 持(Dictionary<Enm駒CD, int> x) => string.Join(",", x.Select(y => $"{面(y.Key)}{y.Value}"));
            // 駒存在P drops empty squares and the other non-piece codes.
            var v盤 = Enumerable.Range(0, a局面.盤面.Length).Where(i => Utl.駒存在P(a局面.盤面[i]))
                .Select(i => $"{i}{(Utl.攻方P(a局面.盤面[i]) ? "攻" : "受")}{面(a局面.盤面[i])}");
            return $"{string.Join(" ", v盤)} | 攻:{持(a局面.攻方持駒)} | 受:{持(a局面.受方持駒)}";
        }

        [Theory]
        [InlineData("fmo-tsume3.fmo", 1, 2, "23飛成 31玉 32金 まで3手", "11受香 13受桂 23攻龍 31受玉 32攻金 | 攻: | 受:飛1,角2,金3,銀4,桂3,香3,歩18")]
        [InlineData("fm-simple.fmo", 2, 1, "13飛 22玉 33龍 まで3手", "13攻飛 21受飛 22受玉 33攻龍 | 攻: | 受:")]
        [InlineData("fdb-2works.fdb", 2, 1, "12飛 21玉 32龍 まで3手", "12攻飛 13受銀 21受玉 32攻龍 | 攻: | 受:角2,金4,銀3,桂4,香4,歩18")]
        [InlineData("xml-tsume3.xml", 1, 1, "12飛 21玉 32龍 まで3手", "12攻飛 13受銀 21受玉 32攻龍 | 攻: | 受:角2,金4,銀3,桂4,香4,歩18")]
        [InlineData("kifu-tsume3.kif", 1, 1, "23飛成 31玉 32金 まで3手", "11受香 13受桂 23攻龍 31受玉 32攻金 | 攻: | 受:飛1,角2,金3,銀4,桂3,香3,歩18")]
        public void 各形式の作品を読んで最終局面まで進める(string aファイル名, int a作品数, int a手順数, string a正指手列, string a最終局面) {
            var v作品連 = 標本抽出(aファイル名);
            Assert.Equal(a作品数, v作品連.Count);
            Cls作品 v作品 = v作品連[0];
            Assert.Equal(a手順数, v作品.手順連.Count);
            Assert.Equal(a正指手列, 正指手列(v作品));
            // Every sample in this theory is a 3-move problem.
            Assert.Equal(3, v作品.総手数);
            Assert.Equal(a最終局面, 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void 二つ目の手順は受方の合駒を持駒から打つ() {
            Cls作品 v作品 = 標本抽出("fmo-tsume3.fmo")[0];
            v作品.処理中手順番号 = 2;
            Assert.Equal("23飛成 22歩 32金 まで3手", 正指手列(v作品));
            // The defender's 歩 count falls from 18 to 17 after the drop.
            Assert.Equal("11受香 13受桂 21受玉 22受歩 23攻龍 32攻金 | 攻: | 受:飛1,角2,金3,銀4,桂3,香3,歩17", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void XMLの局面の受方持駒は盤上の成駒を元の駒として数える() {
            // The first position line of the first procedure.
            Assert.Equal("角2金4銀3桂4香4歩18", 標本抽出("xml-tsume3.xml")[0].手順局面行[0][0]);
        }

        [Fact]
        public void XMLは盤サイズの盤で読む() {
            Cls作品 v作品 = 標本抽出("xml-5x5.xml")[0];
            Assert.Equal(5, v作品.盤筋数);
            // On a 5×5 board, 55 is the far corner square.
            Assert.Equal("13攻飛 22受玉 23攻金 55攻歩 | 攻: | 受:", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Theory]
        [InlineData("xml-option.xml", "13飛 22玉 33Ｑ まで3手", "13攻飛 21受飛 22受玉 33攻Ｑ | 攻: | 受:")]
        [InlineData("fdb-option.fdb", "21Ｘ まで1手", "11受玉 21攻Ｘ | 攻: | 受:")]
        public void 備考のオプション行で定義した駒を指す(string aファイル名, string a正指手列, string a最終局面) {
            Cls作品 v作品 = 標本抽出(aファイル名).Single();
            Assert.Equal(a正指手列, 正指手列(v作品));
            Assert.Equal(a最終局面, 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void FM簡易の二重シャープでも受方持駒を読む() {
            // Inline FM-simple text in which ## comes before the move count.
            var v作品連 = 抽出(new[] { "ばか詰 53飛+金,11玉21桂+歩##3", "13飛成 12歩打 22金打", "まで3手" });
            Assert.Equal("歩", v作品連.Single().受方持駒行);
            Assert.Equal("11受玉 12受歩 13攻龍 21受桂 22攻金 | 攻: | 受:", 局面文字列(v作品連[0], v作品連[0].局面連.Last()));
        }

        [Fact]
        public void FDBの成駒だけの妖精駒は生駒と組で定義する() {
            Cls作品 v作品 = 抽出(new[] { "詰将棋：1", "ルール：ばか詰", "手数：1手", "攻方：55鵰", "受方：11玉", "攻方持駒：なし", "作意：", "45鵰", "まで1手", "／詰将棋終了" }).Single();
            Assert.Equal("鷹: 鷹（禽将棋） >> 鵰: 鵰（禽将棋、鷹の成駒） [1+0]", v作品.駒定義行.Single());
            Assert.Equal("11受玉 45攻鵰 | 攻: | 受:", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void 位置に同を添えた指手を読む() {
            // The position before 同 is the same square as the previous move.
            Assert.Equal("23飛成 同金 まで2手", 正指手列(抽出(new[] { "ばか詰 28飛,22金11玉#2", "23飛成 23同金", "まで2手" }).Single()));
        }

        [Theory]
        [InlineData("kifu-ryu.kif", "31龍 まで1手", "11受玉 31攻龍 | 攻:金1 | 受:飛1,角2,金3,銀4,桂4,香4,歩18")]
        [InlineData("kifu-narigin.kif", "22全 まで1手", "11受玉 22攻全 34攻龍 | 攻: | 受:飛1,角2,金4,銀3,桂4,香4,歩18")]
        [InlineData("kifu-kanji-hand.kif", "52金 まで1手", "51受玉 52攻金 53攻歩 | 攻:金1 | 受:歩10,香2")]
        public void 柿木の竜と成銀と漢数字の十を読む(string aファイル名, string a正指手列, string a最終局面) {
            Cls作品 v作品 = 標本抽出(aファイル名).Single();
            Assert.Equal(a正指手列, 正指手列(v作品));
            Assert.Equal(a最終局面, 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void 作品のない文書からは何も抽出しない() {
            // Text with no recognisable work yields an empty list.
            Assert.Empty(抽出(new[] { "これは棋譜ではありません", "23飛成 31玉" }));
        }
    }
}
