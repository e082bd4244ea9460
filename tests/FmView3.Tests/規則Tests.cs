/*
 * Replays parsed problems under ordinary and fairy rules and checks the result by comparing the
 * normalized move list and position strings against fixed expectations. Problem text goes to 抽出,
 * or a sample file goes to 標本抽出, both from 抽出Tests. Most tests take one work from the result, then
 * read its whole move list, the position at a given index of 局面連, or the last position. A position
 * string lists each square with its side and piece, then each side's hand after "|". Some tests
 * set 処理中手順番号 first, which changes which line of play the positions come from.
 */
using System.Linq;
using Xunit;
using static FmView3.Tests.抽出Tests;

namespace FmView3.Tests {
    public class 規則Tests {
        [Fact]
        public void 成って取った駒は元の駒として持駒になる() {
            // The comma splits the attacker's 28飛 from the defender's 23と 11玉 and 歩 in hand, so
            // the captured と must land in the attacker's hand as 歩1.
            Cls作品 v作品 = 抽出(new[] { "ばか詰 28飛,23と11玉+歩#1", "23飛成", "まで1手" })[0];
            Assert.Equal("23飛成 まで1手", 正指手列(v作品));
            Assert.Equal("11受玉 23攻龍 | 攻:歩1 | 受:歩1", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void 逆算の作品は戻してから順に指す() {
            // In the expected list, the move before "／" is the retraction and "1+3" counts it
            // apart from the forward moves; 局面連[2] still has 53龍 with a 飛 in hand, while 局面連[5]
            // holds the final position.
            Cls作品 v作品 = 標本抽出("xml-retro.xml")[0];
            Assert.Equal("協力逆算", v作品.逆算ルール);
            Assert.Equal(5, v作品.総手数);
            Assert.Equal("55龍<53 ／ 13飛打 22玉<11 33龍<53 まで1+3手", 正指手列(v作品));
            Assert.Equal("11受玉 21受飛 53攻龍 | 攻:飛1 | 受:", 局面文字列(v作品, v作品.局面連[2]));
            Assert.Equal("13攻飛 21受飛 22受玉 33攻龍 | 攻: | 受:", 局面文字列(v作品, v作品.局面連[5]));
        }

        [Theory]
        [InlineData("fdb-2works.fdb", "騎", "32龍 11玉 23騎 まで3手", "11受玉 23攻騎 32攻龍 | 攻: | 受:")]
        [InlineData("fm-simple.fmo", "Ｑ", "13飛 22玉 33Ｑ まで3手", "13攻飛 21受飛 22受玉 33攻Ｑ | 攻: | 受:")]
        public void 妖精駒はその動きで指す(string aファイル名, string a駒面, string a正指手列, string a最終局面) {
            // Index [1] takes the second work in each file, whose 駒定義行 must include a line
            // starting with the piece face and a colon.
            Cls作品 v作品 = 標本抽出(aファイル名)[1];
            Assert.Contains(v作品.駒定義行, x => x.StartsWith(a駒面 + ":"));
            Assert.Equal(a正指手列, 正指手列(v作品));
            Assert.Equal(a最終局面, 局面文字列(v作品, v作品.局面連.Last()));
        }

        // 五五盤で1手の作品（盤面は段を「/」で区切る）
        static string[] 五五作品(string a定義行, string a盤面, string a指手) => new[] { "ばか詰 1手", a定義行, "  ５ ４ ３ ２ １", "+---------------+" }
            .Concat(a盤面.Split('/').Select((x, i) => $"|{x}|{"一二三四五"[i]}")).Concat(new[] { "+---------------+", "攻方持駒：なし", a指手, "まで1手" }).ToArray();

        [Theory]
        [InlineData("雀: Sparrow [1+0]", " ・ ・ ・ ・v玉/ ・ ・ ・ ・ ・/ ・ 雀 ・ ・ ・/ ・ ・ ・ ・ ・/ ・ 歩 ・ ・ ・", "54雀", "11受玉 45攻歩 54攻雀 | 攻: | 受:")]
        [InlineData("鷹: 鷹（禽将棋） [1+0]", " ・ ・ ・ ・v玉/ ・ ・ ・ ・ ・/ ・ ・ 鷹 ・ ・/ ・ ・ ・ ・ ・/ ・ ・ ・ ・ ・", "32鷹", "11受玉 32攻鷹 | 攻: | 受:")]
        [InlineData("鵰: 鵰（禽将棋、鷹の成駒） [1+0]", " ・ ・ ・ ・v玉/ ・ ・ ・ ・ ・/ ・ ・ 鵰 ・ ・/ ・ ・ ・ ・ ・/ ・ ・ ・ ・ ・", "32鵰", "11受玉 32攻鵰 | 攻: | 受:")]
        [InlineData("鹿: 飛鹿（中将棋、盲虎の成駒） [1+0]", " ・ ・ ・ ・v玉/ ・ ・ ・ ・ ・/ ・ ・ 鹿 ・ ・/ ・ ・ ・ ・ ・/ ・ ・ ・ ・ ・", "43鹿", "11受玉 43攻鹿 | 攻: | 受:")]
        public void 名で定義した妖精駒はその動きで指す(string a定義行, string a盤面, string a指手, string a最終局面) {
            // 五五作品 labels ranks 一 to 五 by row index, so in the 鹿 case the piece starts on 33 and
            // must end on 43.
            Cls作品 v作品 = 抽出(五五作品(a定義行, a盤面, a指手)).Single();
            Assert.Equal(a最終局面, 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void Five_leaperは縦横に五つ跳ぶ() {
            // The leading "/EFP=:伍" line defines the piece, and 伍 goes from 51 to 56, five ranks
            // down the file.
            Cls作品 v作品 = 抽出(new[] { "/EFP=:伍", "ばか詰 51伍,99玉#1", "56伍", "まで1手" }).Single();
            Assert.Equal("56攻伍 99受玉 | 攻: | 受:", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void カメレオン駒の定義は後の作品に残らない() {
            // Both works use the face 甲, so the second work's single definition line shows whether
            // the chameleon definition from the first call carried over.
            Assert.Single(抽出(五五作品("面: カメレオン 甲{=騎}>ぞ>", " ・ ・ ・ ・v玉/ ・ ・ ・ ・ ・/ ・ ・ 甲 ・ ・/ ・ ・ ・ ・ ・/ ・ ・ ・ ・ ・", "21甲")));
            Cls作品 v後の作品 = 抽出(new[] { "/EFP=:甲", "ばか詰 55甲,99玉#1", "43甲", "まで1手" }).Single();
            Assert.DoesNotContain("カメレオン", v後の作品.駒定義行.Single());
        }

        [Fact]
        public void キルケでは取られた駒が原位置に復活する() {
            // "52飛/41金" records the captured 金 reappearing on 41, so the attacker's hand stays
            // empty.
            Cls作品 v作品 = 抽出(new[] { "キルケばか詰 58飛,52金19玉#1", "52飛/41金", "まで1手" })[0];
            Assert.Contains("キルケ", v作品.条件);
            Assert.Equal("19受玉 41受金 52攻飛 | 攻: | 受:飛1,角2,金3,銀4,桂4,香4,歩18", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void アンチキルケでは取った駒が棋譜の駒で復活する() {
            Cls作品 v作品 = 標本抽出("fmo-anticirce.fmo")[0];
            // Both values of 処理中手順番号 must yield the same positions [2] and [3].
            for (int k = 1; k <= 2; k++) {
                v作品.処理中手順番号 = k;
                Assert.Equal("19受玉 28攻飛 82受飛 94攻桂 | 攻:金1 | 受:銀1", 局面文字列(v作品, v作品.局面連[2]));
                Assert.Equal("19受玉 28攻飛 89攻桂 | 攻:金1,飛1 | 受:銀1", 局面文字列(v作品, v作品.局面連[3]));
            }
        }

        [Fact]
        public void Imitatorは一つだけで指手と同じだけ動く() {
            Cls作品 v作品 = 標本抽出("fmo-imitator.fmo")[0];
            // One 影位置 per position, ending on 61, where the final string shows ■.
            Assert.Equal(new[] { 56, 66, 67, 61 }, v作品.局面連.Select(x => x.影位置));
            Assert.Equal("12受玉 49攻金 53攻飛 61攻■ | 攻: | 受:", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void 中立駒は受方が動かしても盤上の駒が動く() {
            Cls作品 v作品 = 標本抽出("fmo-neutral.fmo")[0];
            // The "n" prefix marks the neutral 歩, which moves from 55 to 44 between position [2]
            // and the end.
            Assert.Equal("11受玉 55攻n歩 59攻飛 | 攻: | 受:", 局面文字列(v作品, v作品.局面連[2]));
            Assert.Equal("12受玉 44攻n歩 55攻飛 | 攻: | 受:", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void 京都の持駒はどちらの面で打っても持駒から減る() {
            Cls作品 v作品 = 標本抽出("fmo-kyoto-drop.fmo")[0];
            Assert.Equal("11受玉 31攻歩 | 攻:と1 | 受:", 局面文字列(v作品, v作品.局面連[1]));
            Assert.Equal("12受玉 23攻香 31攻歩 | 攻: | 受:", 局面文字列(v作品, v作品.局面連.Last()));
            // The second line of play drops と on 23 where the first dropped 香, yet both leave the
            // hand empty.
            v作品.処理中手順番号 = 2;
            Assert.Equal("12受玉 23攻と 31攻歩 | 攻: | 受:", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Theory]
        [InlineData("fmo-gold-promote.fmo", "11受玉 52攻金 | 攻: | 受:")]
        [InlineData("fmo-neutral-promote.fmo", "11受玉 53攻n歩 | 攻: | 受:")]
        public void 成駒のない駒は成ってもそのまま(string aファイル名, string a最終局面) {
            Cls作品 v作品 = 標本抽出(aファイル名)[0];
            Assert.Equal(a最終局面, 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void マドラシでは同じ種類の敵駒に利かされた駒は動けない() {
            // The move 42金 must be kept and 53受金 must stay on the board.
            Cls作品 v作品 = 抽出(new[] { "マドラシばか詰 52金32金,53金19玉#1", "42金", "まで1手" })[0];
            Assert.Equal("42金 まで1手", 正指手列(v作品));
            Assert.StartsWith("19受玉 42攻金 52攻金 53受金 |", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void ボカスカでは幾つもの駒が一度に動き取った駒だけが持駒になる() {
            // The parenthesized group moves three 金 in one turn; only the 歩 captured on 32 reaches
            // the hand.
            Cls作品 v作品 = 抽出(new[] { "ボカスカばか詰 53金54金33金,32歩19玉#2", "(53金,52金,32金)", "18玉", "まで2手" })[0];
            Assert.Equal(Enm棋譜形式.ボカスカ正規, v作品.処理中手順.棋譜形式);
            Assert.StartsWith("18受玉 32攻金 52攻金 53攻金 | 攻:歩1 |", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void 京都では動いた駒が裏返る() {
            Cls作品 v作品 = 抽出(new[] { "京都ばか詰 1手", "  ５ ４ ３ ２ １", "+---------------+", "| ・ ・ ・ ・v玉|一", "| ・ ・ ・ ・ ・|二",
                "| ・ ・ ・ ・ ・|三", "| ・ ・ ・ 香 ・|四", "| ・ ・ ・ ・ ・|五", "+---------------+", "攻方持駒：なし", "22香", "まで1手" })[0];
            // "22香>と" records the flip, and the final square holds と.
            Assert.Equal("22香>と まで1手", 正指手列(v作品));
            Assert.Equal("11受玉 22攻と | 攻: | 受:", 局面文字列(v作品, v作品.局面連.Last()));
        }

        [Fact]
        public void 元位置が決まらない指手は後の矛盾から試し直す() {
            // "51金" could come from 41 or 61; the later drop on 61 needs 61 empty, so the expected
            // list resolves it as "51金左".
            Cls作品 v作品 = 抽出(new[] { "ばか詰 41金61金+金,19玉#3", "51金 18玉 61金打", "まで3手" })[0];
            Assert.Equal("51金左 18玉 61金打 まで3手", 正指手列(v作品));
            Assert.Equal("18受玉 41攻金 51攻金 61攻金 | 攻: | 受:飛2,角2,金1,銀4,桂4,香4,歩18", 局面文字列(v作品, v作品.局面連.Last()));
        }
    }
}
