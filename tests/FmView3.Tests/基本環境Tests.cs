/*
 * Tests the settings file FmView3.ini in the program folder. With no file, construction writes
 * defaults, with a comment line first. After lines are edited, a second construction reads the
 * font, colours, speed and file name back. An unreadable 最大作品数 falls back to 200 and its line is
 * rewritten with #?.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace FmView3.Tests {
    public class 基本環境Tests {
        static string 設定ファイル => Utl.FMVIEW3_DIR + "FmView3.ini";

        [Fact]
        public void 設定ファイルは初回に書かれ次の起動で読み戻される() {
            File.Delete(設定ファイル);
            var v初回 = new Cls基本環境();
            var v行 = File.ReadAllLines(設定ファイル).ToList();
            Assert.StartsWith("#", v行[0]);
            Assert.Contains("背景色 = SeaShell", v行);
            Assert.Contains("表示速度 = 1000", v行);

            v行 = v行.Select(x => x.StartsWith("駒面フォント") ? "駒面フォント = {DejaVu Sans, 16, Italic}"
                                : x.StartsWith("背景色") ? "背景色 = {255, 1, 2, 3}"
                                : x.StartsWith("盤面色") ? "盤面色 = {4, 5, 6}"
                                : x.StartsWith("表示速度") ? "表示速度 = 2500"
                                : x.StartsWith("入力ファイル名") ? "入力ファイル名 = 問題集" : x).ToList();
            v行.Add("最大作品数 = 多数");
            File.WriteAllLines(設定ファイル, v行, Encoding.UTF8);

            var v二回目 = 小道具.通知箱を閉じて(() => new Cls基本環境());
            Assert.Equal(16, v二回目.駒面字母.Size);
            Assert.True(v二回目.駒面字母.Italic);
            Assert.Equal(Color.FromArgb(255, 1, 2, 3), v二回目.背景色);
            Assert.Equal(Color.FromArgb(255, 4, 5, 6), v二回目.盤面色);
            Assert.Equal(2500, v二回目.表示速度);
            Assert.Equal("問題集", v二回目.入力ファイル名);
            Assert.Equal(200, v二回目.最大作品数);
            Assert.Contains("#?最大作品数 = 多数", File.ReadAllLines(設定ファイル));
            File.Delete(設定ファイル);
        }
    }
}
