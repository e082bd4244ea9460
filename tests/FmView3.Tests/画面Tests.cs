/*
 * UI tests that drive Cls主画面 through reflection on its private fields, properties and handlers,
 * with dialogs closed by 小道具. Key presses move through works, procedures and moves and update the
 * status text and button states. The font and speed dialogs are applied and cancelled. Saving,
 * snapshots and closing write their files and the settings.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FmView3.Tests {
    public class 画面Tests {
        /// <summary>
        /// Looks up a private instance field by name, so renaming that field breaks these tests.
        /// </summary>
        static object 部品(Cls主画面 a画面, string a名前) => typeof(Cls主画面).GetField(a名前, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(a画面);

        static bool 有効Q(Cls主画面 a画面, string a釦) => ((ToolStripButton)部品(a画面, a釦)).Enabled;

        static string 状態(Cls主画面 a画面) => ((ToolStripStatusLabel)部品(a画面, "作番解番")).Text;

        static void 呼ぶ(Cls主画面 a画面, string aメソッド, params object[] a引数) {
            typeof(Cls主画面).GetMethod(aメソッド, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(a画面, a引数);
        }

        /// <summary>
        /// Calls the KeyDown handler directly, without a real keyboard event.
        /// </summary>
        static void 押す(Cls主画面 a画面, Keys aキー) => 呼ぶ(a画面, "Cls主画面_KeyDown", a画面, new KeyEventArgs(aキー));

        [Fact]
        public void 画面は作品を開き鍵で手順を進め戻す() {
            using (var v画面 = 小道具.通知箱を閉じて(() => new Cls主画面(Utl.FMVIEW3_DIR + "samples/fdb-2works.fdb"))) {
                Assert.Equal("作品：1/2　手順：1/1　ファイル：fdb-2works.fdb", 状態(v画面));
                Assert.False(有効Q(v画面, "戻る釦"));
                押す(v画面, Keys.F);
                Assert.Equal(1, Stc主制御.表示中進行);
                押す(v画面, Keys.E);
                Assert.Equal(3, Stc主制御.表示中進行);
                Assert.False(有効Q(v画面, "進む釦"));
                Clipboard.Clear();
                // The clipboard is empty when Ctrl+V is pressed, and the auto button is off
                // afterwards.
                小道具.通知箱を閉じて(() => { 押す(v画面, Keys.V | Keys.Control); return 0; });
                Assert.False(有効Q(v画面, "自動釦"));
                押す(v画面, Keys.B);
                押す(v画面, Keys.I);
                Assert.Equal(0, Stc主制御.表示中進行);
                Assert.False(有効Q(v画面, "戻る釦"));
                Assert.True(有効Q(v画面, "進む釦"));
            }
        }

        static object 小窓(Cls主画面 a画面, string a名前) => typeof(Cls主画面).GetProperty(a名前, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(a画面);

        [Fact]
        public void 字母の適用と取消は開始図のまま描き直し表示速度は遅くした値も受ける() {
            using (var v画面 = 小道具.通知箱を閉じて(() => new Cls主画面(Utl.FMVIEW3_DIR + "samples/fmo-tsume3.fmo"))) {
                var v字母小窓 = (Cls総括字母小窓)小窓(v画面, "総括字母小窓");
                v字母小窓.前処理();
                float v元の大きさ = Stc主制御.基本環境.駒面字母.Size;
                ((TextBox)typeof(Cls総括字母小窓).GetField("駒面字母文字列", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(v字母小窓)).Text = "DejaVu Sans, 16";
                typeof(Cls総括字母小窓).GetMethod("適用釦_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(v字母小窓, new object[] { null, null });
                Assert.Equal(16, Stc主制御.基本環境.駒面字母.Size);
                Assert.Equal(0, Stc主制御.表示中進行);
                typeof(Cls総括字母小窓).GetMethod("取消釦_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(v字母小窓, new object[] { null, null });
                Assert.Equal(v元の大きさ, Stc主制御.基本環境.駒面字母.Size);
                ((Cls表示速度小窓)小窓(v画面, "表示速度小窓")).前処理(60000);
            }
        }

        [Fact]
        public void 作品と手順を移り跳先へ進み保存と撮影をして閉じると設定を書く() {
            string v設定 = Utl.FMVIEW3_DIR + "FmView3.ini";
            string v保存先 = Path.Combine(Path.GetTempPath(), "FmView3画面試験");
            foreach (string v拡張子 in new[] { ".fmo", ".emf", ".txt" }) File.Delete(v保存先 + v拡張子);
            var v画面 = 小道具.通知箱を閉じて(() => new Cls主画面(Utl.FMVIEW3_DIR + "samples/fmo-tsume3.fmo"));
            v画面.Show();
            押す(v画面, Keys.N);
            Assert.StartsWith("作品：1/1　手順：2/2", 状態(v画面));
            押す(v画面, Keys.P);
            Assert.StartsWith("作品：1/1　手順：1/2", 状態(v画面));
            // Raises the jump-done handler with a target of 2.
            呼ぶ(v画面, "跳先指定_Done", v画面, new 跳先指定EventArgs(2));
            Assert.Equal(2, Stc主制御.表示中進行);
            var v跳先小窓 = (Cls跳先指定小窓)小窓(v画面, "跳先指定小窓");
            object v跳先部品(string a名前) => typeof(Cls跳先指定小窓).GetField(a名前, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(v跳先小窓);
            v跳先小窓.n手先選択();
            ((RadioButton)v跳先部品("n手前択")).Checked = true;
            // With the view at move 2, going back allows at most 2.
            Assert.Equal(2, ((NumericUpDown)v跳先部品("指定値")).Maximum);

            Stc主制御.作品書出し(v保存先 + ".fmo");
            Stc主制御.作品撮影(v保存先 + ".emf");
            Stc主制御.作品撮影(v保存先 + ".txt");
            Assert.Single(抽出Tests.抽出(Stc入出力.ファイル読込み(v保存先 + ".fmo")));
            // The file must hold more than its 88-byte header.
            Assert.True(new FileInfo(v保存先 + ".emf").Length > 88);
            Assert.Contains("第2手目　△31玉", File.ReadAllLines(v保存先 + ".txt"));

            // Moves the form to one past 開始平位置, then closes it; the settings file must record that
            // x.
            int v横位置 = Stc主制御.開始平位置 + 1;
            v画面.Location = new System.Drawing.Point(v横位置, 45);
            v画面.Close();
            Assert.Contains($"開始横位置 = {v横位置}", File.ReadAllLines(v設定));
        }
    }
}
