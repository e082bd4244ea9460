/*
 * Runs the main window of a viewer that loads a work from a file, a drag-and-drop or the clipboard
 * through the static members of Stc主制御, then steps through its positions by showing the bitmaps
 * Stc主制御 returns. Toolbar buttons, shortcut keys and a Timer all go through the same click
 * handlers. Most handlers first call 停止釦_Click, so auto-play halts before anything else changes.
 * The Enabled flags of the buttons record where the display stands: at the start, at the end or
 * between them. After every load, 作品なし描画準備 or 新規描画準備 resets those flags and 描画 resizes the window
 * to fit the bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static System.Math;
using static System.Windows.Forms.Control;

using Diag = System.Diagnostics;
using Cp = System.Text.Encoding;

namespace FmView3 {
  using static Utl;

  /// <summary>
  /// Shortcut keys check a button's Enabled flag before calling its handler, so the flags also gate
  /// the keyboard.
  /// </summary>
  class Cls主画面: Form {

    /// <summary>
    /// Dispose frees this container only when it is non-null.
    /// </summary>
    private IContainer components = null;
    private StatusStrip 状態帯;
    private ToolStripStatusLabel 作番解番;
    private ToolStrip 釦帯;
    private ToolStripButton 開く釦;
    private ToolStripButton 貼る釦;
    private ToolStripButton 保存釦;
    private ToolStripSeparator 釦帯仕切り1;
    private ToolStripButton 前図釦;
    private ToolStripButton 次図釦;
    private ToolStripSeparator 釦帯仕切り2;
    private ToolStripButton 始図釦;
    private ToolStripButton 終図釦;
    private ToolStripButton 進む釦;
    private ToolStripButton 戻る釦;
    private ToolStripButton 自動釦;
    private ToolStripButton 停止釦;
    private ToolStripSeparator 釦帯仕切り3;
    private ToolStripButton 速く釦;
    private ToolStripButton 遅く釦;
    private OpenFileDialog 開く小窓;
    private SaveFileDialog 保存小窓;
    private Panel 描画板;
    private PictureBox 描画域;
    private ToolStripButton 指図釦;
    private ToolStripSeparator 釦帯仕切り4;
    private ToolStripDropDownButton 設定釦;
    private ToolStripMenuItem 総括字母項;
    private ToolStripMenuItem 表示速度項;
    private ToolStripButton 撮影釦;
    private ToolStripMenuItem 受方持駒表示項;
    private SaveFileDialog 撮影小窓;

    /// <summary>
    /// Drives auto-play. Each Tick calls 進む釦_Click with the Timer as sender, and the interval in
    /// milliseconds is kept between 100 and 60000 by the speed handlers.
    /// </summary>
    private Timer 刻時器 {get;} = new Timer();

    /// <summary>
    /// The three dialogs are created once with the form and reused. 跳先指定小窓 is shown modeless, while
    /// the other two are shown modally with ShowDialog.
    /// </summary>
    private Cls総括字母小窓 総括字母小窓 {get;} = new Cls総括字母小窓();
    private Cls跳先指定小窓 跳先指定小窓 {get;} = new Cls跳先指定小窓();
    private Cls表示速度小窓 表示速度小窓 {get;} = new Cls表示速度小窓();

    /// <summary>
    /// The drawing area is the client area minus the toolbar and status strip heights.
    /// </summary>
    private int 描画板巾 => ClientSize.Width;
    private int 描画板高 => ClientSize.Height - 釦帯.Height - 状態帯.Height;

    /// <summary>
    /// Maps an extension, dot included, to a 1-based FilterIndex. Extensions not listed fall back
    /// to index 1 in 保存釦_Click.
    /// </summary>
    private static Dictionary<string, int> 有効出力形式辞書 {get;} = new Dictionary<string, int>() {
      {".fmo", 1},
      {".xml", 2},
      {".fdb", 3},
    };

    /// <summary>
    /// Follows the order of 撮影小窓's filter, so .txt selects its second entry.
    /// </summary>
    private static Dictionary<string, int> 有効撮影形式辞書 {get;} = new Dictionary<string, int>() {
      {".emf", 1},
      {".txt", 2},
      {".fmi", 3},
    };

    /// <summary>
    /// An empty a入力ファイル名 means no file was given: nothing is loaded, and 作品なしQ then picks the
    /// empty-state setup.
    /// </summary>
    public Cls主画面(string a入力ファイル名) {

      InitializeComponent();

      Text = $"FmView3 3.2.68 {Program.版権}";
      BackColor = Stc主制御.背景色;
      Location = new Point(Stc主制御.開始平位置, Stc主制御.開始直位置);

      // Must follow InitializeComponent, because it writes the tooltips of 速く釦 and 遅く釦.
      刻時器初期化();

      // The toolbar height is handed to Stc主制御 before any work is loaded.
      Stc主制御.釦帯高設定(釦帯.Height);

      if (a入力ファイル名!="") {
        Stc主制御.作品読込み(a入力ファイル名);
      }
      if (Stc主制御.作品なしQ) {
        作品なし描画準備();
      }
      else {
        新規描画準備();
      }

      小窓初期化();
    }

    private void 小窓初期化() {

      // With CheckFileExists off and AddExtension off, a typed name is passed to 作品読込み exactly as
      // entered, even if no such file exists.
      開く小窓.AddExtension=false;
      開く小窓.CheckFileExists=false;
      開く小窓.CheckPathExists=true;
      開く小窓.Filter="すべてのファイル (*.*)|*.*"+
                    "|ｆｍ出力ファイル (*.fmo)|*.fmo"+
                    "|ｆｍ-XMLファイル (*.xml)|*.xml"+
                    "|ｆｍ-DBファイル (*.fdb)|*.fdb"+
                    "|テキストファイル (*.txt)|*.txt";
      開く小窓.RestoreDirectory=true;
      開く小窓.Title="ファイルを開く";

      保存小窓.AddExtension=false;
      保存小窓.CheckPathExists=true;
      保存小窓.Filter="ｆｍ出力ファイル (*.fmo)|*.fmo|ｆｍ-XMLファイル (*.xml)|*.xml";
      // Saves ask no overwrite question, unlike 撮影小窓 below.
      保存小窓.OverwritePrompt=false;
      保存小窓.RestoreDirectory=true;
      保存小窓.Title="名前を付けて保存";

      撮影小窓.AddExtension=false;
      撮影小窓.CheckPathExists=true;
      撮影小窓.Filter="EMF画像ファイル (*.emf)|*.emf|テキストファイル (*.txt)|*.txt|ｆｍ入力ファイル (*.fmi)|*.fmi";
      撮影小窓.OverwritePrompt=true;
      撮影小窓.RestoreDirectory=true;
      撮影小窓.Title="途中図を撮影";

      // The dialog is shown and then hidden at once; 指図釦_Click shows it again later. Its 跳先指定
      // event delivers the chosen move index to 跳先指定_Done.
      跳先指定小窓.Show();
      跳先指定小窓.跳先指定+=new 跳先指定EventHandler(this.跳先指定_Done);
      跳先指定小窓.Hide();

      // When the font dialog applies a change, the board is redrawn at the current progress.
      総括字母小窓.字母変更+=字母変更_Apply;



    }

    /// <summary>
    /// Setting Enabled and then calling Stop leaves the timer stopped. The tooltip shows the
    /// interval with a thousands separator, so 1500 appears as [1,500].
    /// </summary>
    private void 刻時器初期化() {
      刻時器.Interval=Stc主制御.表示速度;
      刻時器.Enabled=true;
      刻時器.Tick+=new EventHandler(this.刻時器_Tick);
      刻時器.Stop();
      速く釦.ToolTipText=string.Format("自動を速く (R) [{0:#,##0}]", 刻時器.Interval);
      遅く釦.ToolTipText=string.Format("自動を遅く (W) [{0:#,##0}]", 刻時器.Interval);
    }

    private void Cls主画面_ResizeEnd(object sender, EventArgs e) {

      // With no work loaded there is nothing to redraw.
      if (Stc主制御.作品なしQ) {return;}

      Stc主制御.作画サイズ変更(new Size(ClientSize.Width, ClientSize.Height - 釦帯.Height - 状態帯.Height));
      描画(Stc主制御.表示中進行);
    }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so the form sees these keys before any child
    /// control does.
    /// </summary>
    private void Cls主画面_KeyDown(object sender, KeyEventArgs e) {

      bool ctrlが押されているQ=(e.Modifiers&Keys.Control)==Keys.Control;

      switch (e.KeyCode) {
      // The keys 0, minus and plus preselect a mode in the jump dialog and then open it. 指図釦_Click
      // itself returns early when no work is loaded.
      case Keys.D0:
        跳先指定小窓.n手目選択();
        指図釦_Click(指図釦, new EventArgs());
        break;
      case Keys.OemMinus:
      case Keys.Subtract:
        跳先指定小窓.n手前選択();
        指図釦_Click(指図釦, new EventArgs());
        break;
      case Keys.Oemplus:
      case Keys.Add:
        跳先指定小窓.n手先選択();
        指図釦_Click(指図釦, new EventArgs());
        break;

      // Space follows the 空白キー動作 setting. The value 自動 toggles auto-play, and any other value
      // steps one move. When the needed button is disabled, control falls through to moving to the
      // next work. In that case the form's own sender is passed on, so 次図釦_Click asks 次図移行問文取得
      // rather than 末尾問文取得.
      case Keys.Space:
        if (Stc主制御.空白キー動作=="自動") {
          if (自動釦.Enabled) {
            自動釦_Click(自動釦, new EventArgs());
            break;
          }
          else if (停止釦.Enabled) {
            停止釦_Click(停止釦, new EventArgs());
            break;
          }
        }
        else {
          if (進む釦.Enabled) {
            進む釦_Click(進む釦, new EventArgs());
            break;
          }
        }
        // 作品を進める
        if (次図釦.Enabled) {
          次図釦_Click(sender, new EventArgs());
        }
        else {
          MessageBox.Show(
            "これ以上手順や作品はありません。",
            "FmView3",
            MessageBoxButtons.OK,
            MessageBoxIcon.Information
          );
        }
        break;

      case Keys.A:
        if (自動釦.Enabled) {
          自動釦_Click(自動釦, new EventArgs());
        }
        break;
      case Keys.B:
        if (戻る釦.Enabled) {
          戻る釦_Click(戻る釦, new EventArgs());
        }
        break;
      case Keys.E:
        if (終図釦.Enabled) {
          終図釦_Click(終図釦, new EventArgs());
        }
        break;
      case Keys.F:
        if (進む釦.Enabled) {
          進む釦_Click(進む釦, new EventArgs());
        }
        break;
      case Keys.I:
        if (始図釦.Enabled) {
          始図釦_Click(始図釦, new EventArgs());
        }
        break;
      case Keys.N:
        if (次図釦.Enabled) {
          次図釦_Click(次図釦, new EventArgs());
        }
        break;
      case Keys.O:
        if (ctrlが押されているQ) {
          開く釦_Click(開く釦, new EventArgs());
        }
        break;
      case Keys.P:
        if (ctrlが押されているQ) {
          if (撮影釦.Enabled) {
            撮影釦_Click(撮影釦, new EventArgs());
          }
        }
        else {
          if (前図釦.Enabled) {
            前図釦_Click(前図釦, new EventArgs());
          }
        }
        break;
      // Close raises FormClosing, which saves the settings.
      case Keys.Escape:
      case Keys.Q:
        if (MessageBox.Show(
          "終了しますか？",
          "FmView3",
          MessageBoxButtons.OKCancel,
          MessageBoxIcon.Question
        )==DialogResult.OK) {
          Close();
        }
        break;
      case Keys.R:
        if (速く釦.Enabled) {
          速く釦_Click(速く釦, new EventArgs());
        }
        break;
      case Keys.S:
        if (ctrlが押されているQ) {
          if (保存釦.Enabled) {
            保存釦_Click(保存釦, new EventArgs());
          }
        }
        else {
          if (停止釦.Enabled) {
            停止釦_Click(停止釦, new EventArgs());
          }
        }
        break;
      case Keys.V:
        if (ctrlが押されているQ) {
          貼る釦_Click(貼る釦, new EventArgs());
        }
        break;
      case Keys.W:
        if (遅く釦.Enabled) {
          遅く釦_Click(遅く釦, new EventArgs());
        }
        break;

      }

    }

    /// <summary>
    /// The window position and the current timer interval are copied into Stc主制御 before the
    /// settings file is written, so the next start reopens at the same place and speed.
    /// </summary>
    private void Cls主画面_FormClosing(object sender, FormClosingEventArgs e) {
      Stc主制御.開始平位置=Location.X;
      Stc主制御.開始直位置=Location.Y;
      Stc主制御.表示速度=刻時器.Interval;

      Stc主制御.設定ファイル書出し();
    }

    private void Cls主画面_DragEnter(object sender, DragEventArgs e) {
      // Only file drops are accepted, as a copy; any other data shows the no-drop cursor.
      if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
        e.Effect=DragDropEffects.Copy;
      }
      else {
        e.Effect=DragDropEffects.None;
      }
    }

    private void Cls主画面_DragDrop(object sender, DragEventArgs e) {
      // Only the first of several dropped files is loaded.
      Stc主制御.作品読込み(((string[])e.Data.GetData(DataFormats.FileDrop, false))[0]);
      if (Stc主制御.作品なしQ) {
        作品なし描画準備();
      }
      else {
        新規描画準備();
      }
    }

    private void 刻時器_Tick(object sender, EventArgs e) {
      // The Timer is passed as sender so that 進む釦_Click skips its stop call and auto-play keeps
      // running.
      進む釦_Click(sender, new EventArgs());
    }

    private void 開く釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      開く小窓.DefaultExt=Stc主制御.入力形式;
      // When the current work came from the clipboard, the suggested name is the saved file name
      // if there is one, otherwise FM000 followed by 入力形式.
      if (Stc主制御.入力ファイル名=="クリップボード") {
        if (Stc主制御.退避入力ファイル名=="") {
          開く小窓.FileName="FM000"+Stc主制御.入力形式;
        }
        else {
          開く小窓.FileName=Stc主制御.退避入力ファイル名+Stc主制御.入力形式;
        }
      }
      else {//ファイルから作品
        開く小窓.FileName=Stc主制御.入力ファイル名+Stc主制御.入力形式;
      }
      開く小窓.InitialDirectory=Stc主制御.入力フォルダ;

      // Cancelling leaves the loaded work and display untouched.
      if (開く小窓.ShowDialog()!=DialogResult.OK) {
        return;
      }

      Stc主制御.作品読込み(開く小窓.FileName);
      if (Stc主制御.作品なしQ) {
        作品なし描画準備();
      }
      else {
        新規描画準備();
      }
    }

    private void 貼る釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      // Only the presence of text is checked here. Whether the text holds a work is settled by
      // 作品読込み and read back through 作品なしQ.
      if (Not(Clipboard.ContainsText())) {
        MessageBox.Show(
          "有効な図面データがありません...",
          "FmView3",
          MessageBoxButtons.OK,
          MessageBoxIcon.Warning
        );
        return;
      }

      Stc主制御.作品読込み();

      if (Stc主制御.作品なしQ) {
        作品なし描画準備();
      }
      else {
        新規描画準備();
      }
    }

    private void 保存釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      保存小窓.DefaultExt=Stc主制御.保存形式;
      保存小窓.FileName=Stc主制御.保存ファイル名;
      // An unknown 保存形式 selects the first filter entry.
      if (有効出力形式辞書.ContainsKey(Stc主制御.保存形式)) {
        保存小窓.FilterIndex=有効出力形式辞書[Stc主制御.保存形式];
      }
      else {
        保存小窓.FilterIndex=1;
      }
      保存小窓.InitialDirectory=Stc主制御.保存フォルダ;

      if (保存小窓.ShowDialog()!=DialogResult.OK) {
        return;
      }

      Stc主制御.作品書出し(保存小窓.FileName);

    }

    private void 撮影釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      撮影小窓.DefaultExt=Stc主制御.撮影形式;
      撮影小窓.FileName=Stc主制御.撮影ファイル名;
      // An unknown 撮影形式 selects the first filter entry, the EMF one.
      if (有効撮影形式辞書.ContainsKey(Stc主制御.撮影形式)) {
        撮影小窓.FilterIndex=有効撮影形式辞書[Stc主制御.撮影形式];
      }
      else {
        撮影小窓.FilterIndex=1;
      }
      撮影小窓.InitialDirectory=Stc主制御.撮影フォルダ;

      if (撮影小窓.ShowDialog()!=DialogResult.OK) {
        return;
      }

      Stc主制御.作品撮影(撮影小窓.FileName);
    }

    private void 前図釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      string 問文=Stc主制御.先頭問文取得();
      // An empty prompt moves without asking. Otherwise the move happens only on OK, and the
      // dialog is shown only when the text is non-empty.
      if (問文=="" || MessageBox.Show(
        問文,
        "FmView3",
        MessageBoxButtons.OKCancel,
        MessageBoxIcon.Question
      )==DialogResult.OK) {
        Stc主制御.前図移動();
        新規描画準備();
      }
    }

    private void 次図釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      string 問文="";
      // The toolbar button and the N key send 次図釦 and get the end-of-list prompt. The Space path
      // sends the form and gets the transition prompt.
      if (sender==次図釦) {
        問文=Stc主制御.末尾問文取得();
      }
      else {
        問文=Stc主制御.次図移行問文取得();
      }
      if (問文=="" || MessageBox.Show(
        問文,
        "FmView3",
        MessageBoxButtons.OKCancel,
        MessageBoxIcon.Question
      )==DialogResult.OK) {
        Stc主制御.次図移動();
        新規描画準備();
      }
    }

    private void 始図釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      // Passing true fetches the start position in one call.
      描画域.Image=Stc主制御.戻表示図取得(true);

      始図釦.Enabled=false;
      戻る釦.Enabled=false;

      進む釦.Enabled=true;
      自動釦.Enabled=true;
      終図釦.Enabled=true;
    }

    private void 戻る釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      // Passing false steps back one move, and the back buttons are disabled only when that step
      // reaches the start.
      描画域.Image=Stc主制御.戻表示図取得(false);

      if (Stc主制御.開始図Q) {
        始図釦.Enabled=false;
        戻る釦.Enabled=false;
      }

      進む釦.Enabled=true;
      自動釦.Enabled=true;
      終図釦.Enabled=true;

    }

    private void 停止釦_Click(object sender, EventArgs e) {

      刻時器.Stop();

      停止釦.Enabled=false;
      // Auto-play can be restarted only when a work is loaded and its end position is not showing.
      // The speed buttons work only while the timer runs.
      自動釦.Enabled=Not(Stc主制御.作品なしQ || Stc主制御.終了図Q);

      速く釦.Enabled=false;
      遅く釦.Enabled=false;
    }

    private void 進む釦_Click(object sender, EventArgs e) {

      // A Timer sender means auto-play is running, so it must not be stopped here.
      if (sender.GetType()!=typeof(Timer)) {
        停止釦_Click(sender, e);
      }

      // An argument of 0 advances one move.
      描画域.Image=Stc主制御.進表示図取得(0, false);

      if (Stc主制御.終了図Q) {

        // Reaching the end also stops the timer when this call came from a Tick.
        停止釦_Click(sender, e);
        進む釦.Enabled=false;
        自動釦.Enabled=false;
        終図釦.Enabled=false;
      }

      始図釦.Enabled=true;
      戻る釦.Enabled=true;
    }

    private void 自動釦_Click(object sender, EventArgs e) {

      停止釦.Enabled=true;
      自動釦.Enabled=false;

      速く釦.Enabled=true;
      遅く釦.Enabled=true;

      // The first automatic step comes one full Interval after the click, not at once.
      刻時器.Start();
    }

    private void 終図釦_Click(object sender, EventArgs e) {

      停止釦_Click(sender, e);

      // Passing true jumps straight to the end position.
      描画域.Image=Stc主制御.進表示図取得(0, true);

      始図釦.Enabled=true;
      戻る釦.Enabled=true;

      進む釦.Enabled=false;
      自動釦.Enabled=false;
      終図釦.Enabled=false;

    }

    private void 指図釦_Click(object sender, EventArgs e) {

      if (Stc主制御.作品なしQ) {return;}

      停止釦_Click(sender, e);

      跳先指定小窓.進行設定();
      跳先指定小窓.Location=new Point(Stc主制御.小窓開始平位置, Stc主制御.小窓開始直位置);
      跳先指定小窓.Show();
    }

    private void 速く釦_Click(object sender, EventArgs e) {

      // The interval drops by 100 with a floor of 100. For example, 150 becomes 50 and is then
      // raised to 100.
      int 時間=刻時器.Interval;
      時間-=100;
      if (時間<100) {
        時間=100;
      }
      刻時器.Interval=時間;
      速く釦.ToolTipText=string.Format("自動を速く (R) [{0:#,##0}]", 刻時器.Interval);
      遅く釦.ToolTipText=string.Format("自動を遅く (W) [{0:#,##0}]", 刻時器.Interval);

    }

    private void 遅く釦_Click(object sender, EventArgs e) {
      // The interval grows by 100 and is capped at 60000, so 59950 becomes 60050 and is then
      // lowered to 60000.
      刻時器.Interval+=100;
      if (刻時器.Interval>60000) {
        刻時器.Interval=60000;
      }
      速く釦.ToolTipText=string.Format("自動を速く (R) [{0:#,##0}]", 刻時器.Interval);
      遅く釦.ToolTipText=string.Format("自動を遅く (W) [{0:#,##0}]", 刻時器.Interval);
    }

    private void 受方持駒表示項_Click(object sender, EventArgs e) {

      // The toggle works only for a standard piece set; 新規描画準備 disables the item otherwise.
      if (Not(Stc主制御.表示中作品.標準駒組Q)) {return;}

      // The check shows the state that follows the toggle, the opposite of the current flag.
      受方持駒表示項.Checked=Not(Stc主制御.表示中作品.受方持駒表示切替Q);

      if (Stc主制御.表示中作品.指手連.Count!=1) {
        停止釦_Click(停止釦, new EventArgs());
      }

      // The view is redrawn from the start with the new setting. Progress is then lowered by one
      // and advanced by one, so the same position reappears: progress 5 becomes 4, and the next
      // step brings it back to 5.
      Stc主制御.受方持駒表示切替図取得();
      描画();

      Stc主制御.表示中進行--;
      描画域.Image=Stc主制御.進表示図取得(0, false);
    }

    private void 総括字母項_Click(object sender, EventArgs e) {

      if (Stc主制御.作品なしQ) {return;}

      停止釦_Click(sender, e);

      総括字母小窓.前処理();
      総括字母小窓.Location=new Point(Stc主制御.小窓開始平位置, Stc主制御.小窓開始直位置);
      総括字母小窓.ShowDialog();
    }

    private void 表示速度項_Click(object sender, EventArgs e) {

      // Auto-play is stopped only when a work is loaded; the dialog also opens with no work.
      if (Not(Stc主制御.作品なしQ)) {
        停止釦_Click(sender, e);
      }

      表示速度小窓.前処理(刻時器.Interval);
      表示速度小窓.Location=new Point(Stc主制御.小窓開始平位置, Stc主制御.小窓開始直位置);
      表示速度小窓.ShowDialog();

      // The new interval is read back from Stc主制御.表示速度 once the modal dialog closes.
      刻時器.Interval=Stc主制御.表示速度;
      速く釦.ToolTipText=string.Format("自動を速く (R) [{0:#,##0}]", 刻時器.Interval);
      遅く釦.ToolTipText=string.Format("自動を遅く (W) [{0:#,##0}]", 刻時器.Interval);
    }

    private void 跳先指定_Done(object sender, 跳先指定EventArgs e) {
      // Index 0 and the total move count go through the start and end handlers, so their button
      // states apply. Any other index enables every stepping button and then narrows them if the
      // index lands on the end or the start.
      if (e.跳先==0) {
        始図釦_Click(sender, e);
        return;
      }
      if (e.跳先==Stc主制御.表示中作品.総手数) {
        終図釦_Click(sender, e);
        return;
      }
      描画域.Image=Stc主制御.進表示図取得(e.跳先, false);

      始図釦.Enabled=true;
      戻る釦.Enabled=true;

      進む釦.Enabled=true;
      自動釦.Enabled=true;
      終図釦.Enabled=true;

      if (Stc主制御.終了図Q) {
        停止釦_Click(sender, e);
        進む釦.Enabled=false;
        自動釦.Enabled=false;
        終図釦.Enabled=false;
      }
      else if (Stc主制御.開始図Q) {
        始図釦.Enabled=false;
        戻る釦.Enabled=false;
      }
    }

    private void 字母変更_Apply(object sender, EventArgs e) {
      描画(Stc主制御.表示中進行);
    }

    /// <summary>
    /// Disables every control that needs a work and clears the piece-in-hand check. 描画 is then
    /// called without an argument, so it shows the start image from Stc主制御.
    /// </summary>
    private void 作品なし描画準備() {

      保存釦.Enabled=false;

      撮影釦.Enabled=false;

      前図釦.Enabled=false;
      次図釦.Enabled=false;

      始図釦.Enabled=false;
      戻る釦.Enabled=false;

      停止釦.Enabled=false;
      進む釦.Enabled=false;
      自動釦.Enabled=false;
      終図釦.Enabled=false;

      指図釦.Enabled=false;

      速く釦.Enabled=false;
      遅く釦.Enabled=false;

      受方持駒表示項.Enabled=false;
      受方持駒表示項.Checked=false;
      総括字母項.Enabled=false;

      作番解番.Text=Stc主制御.状態帯文字列;

      描画();

    }

    private void 新規描画準備() {

      保存釦.Enabled=true;

      撮影釦.Enabled=true;

      // Previous and next stay disabled when 作品数 plus 手順数 equals 2, for example one work with one
      // solution.
      前図釦.Enabled=Stc主制御.作品数+Stc主制御.手順数!=2;
      次図釦.Enabled=Stc主制御.作品数+Stc主制御.手順数!=2;

      始図釦.Enabled=false;
      戻る釦.Enabled=false;

      停止釦.Enabled=false;
      // A work with a single position has nothing to step through, so stepping and jumping are
      // disabled.
      進む釦.Enabled=Stc主制御.表示中作品.局面連.Count!=1;
      自動釦.Enabled=Stc主制御.表示中作品.局面連.Count!=1;
      終図釦.Enabled=Stc主制御.表示中作品.局面連.Count!=1;

      指図釦.Enabled=Stc主制御.表示中作品.局面連.Count!=1;

      速く釦.Enabled=false;
      遅く釦.Enabled=false;

      受方持駒表示項.Enabled=Stc主制御.表示中作品.標準駒組Q;
      受方持駒表示項.Checked=false;
      総括字母項.Enabled=true;

      作番解番.Text=Stc主制御.状態帯文字列;

      描画();

    }

    private void 描画(int? a指進=null) {

      Bitmap 表示図;
      // Both null and 0 show the start position, because 進表示図取得 with 0 would advance one move.
      if(a指進==null || a指進==0){  // 0 は開始図（進表示図取得(0) は一手進める）
        表示図=Stc主制御.開始図取得();
      } else {
        表示図=Stc主制御.進表示図取得((int)a指進, false);
      }

      int 描画域巾;
      int 描画域高;
      描画域巾=表示図.Size.Width;
      描画域高=表示図.Size.Height;

      // The window is resized only when the bitmap size changes. The available space is the
      // primary screen's working area minus the borders, the caption and both strips.
      if (描画域.Size.Width!=描画域巾 || 描画域.Size.Height!=描画域高) {

        int 瞬間巾=描画域巾;
        int 瞬間高=描画域高;

        int 画面巾=Screen.PrimaryScreen.WorkingArea.Width-SystemInformation.VerticalResizeBorderThickness*2;
        int 画面高=Screen.PrimaryScreen.WorkingArea.Height-SystemInformation.CaptionHeight-SystemInformation.HorizontalResizeBorderThickness*2-釦帯.Height-状態帯.Height;

        bool はみ高あり=false;
        bool はみ巾あり=false;

        // A scrollbar on one axis can push the other axis over its limit, so each overflow adds
        // the other scrollbar and is checked again once. For example, with 1000x700 of space, a
        // 990x750 image and 17-pixel bars, the height overflows, the width becomes 1007 and
        // overflows too, and the height becomes 767. The panel then ends up at 1000x700.
        if (瞬間巾>画面巾) {
          瞬間高+=SystemInformation.HorizontalScrollBarHeight;
          はみ巾あり=true;
        }
        if (瞬間高>画面高) {
          瞬間巾+=SystemInformation.VerticalScrollBarWidth;
          はみ高あり=true;
        }

        if (はみ高あり && Not(はみ巾あり)) {
          if (瞬間巾>画面巾) {
            瞬間高+=SystemInformation.HorizontalScrollBarHeight;
          }
        }
        if (はみ巾あり && Not(はみ高あり)) {
          if (瞬間高>画面高) {
            瞬間巾+=SystemInformation.VerticalScrollBarWidth;
          }
        }

        Size 板周=new Size(Min(瞬間巾, 画面巾), Min(瞬間高, 画面高));

        // The client height has to include the toolbar and status strip on top of the panel.
        ClientSize=new Size(板周.Width, 板周.Height+釦帯.Height+状態帯.Height);

        描画板.Size=板周;

        // The PictureBox keeps the full bitmap size, so the AutoScroll panel shows scrollbars
        // whenever it was clipped.
        描画域.Size=new Size(描画域巾, 描画域高);

      }

      描画域.Image=表示図;

    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components!=null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires every Click, key, drag and closing event. The Text and BackColor
    /// set here are replaced in the constructor.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources=new ComponentResourceManager(typeof(Cls主画面));
      状態帯=new StatusStrip();
      作番解番=new ToolStripStatusLabel();
      釦帯=new ToolStrip();
      開く釦=new ToolStripButton();
      貼る釦=new ToolStripButton();
      保存釦=new ToolStripButton();
      撮影釦=new ToolStripButton();
      釦帯仕切り1=new ToolStripSeparator();
      前図釦=new ToolStripButton();
      次図釦=new ToolStripButton();
      釦帯仕切り2=new ToolStripSeparator();
      始図釦=new ToolStripButton();
      戻る釦=new ToolStripButton();
      停止釦=new ToolStripButton();
      進む釦=new ToolStripButton();
      自動釦=new ToolStripButton();
      終図釦=new ToolStripButton();
      指図釦=new ToolStripButton();
      釦帯仕切り3=new ToolStripSeparator();
      速く釦=new ToolStripButton();
      遅く釦=new ToolStripButton();
      釦帯仕切り4=new ToolStripSeparator();
      設定釦=new ToolStripDropDownButton();
      受方持駒表示項=new ToolStripMenuItem();
      総括字母項=new ToolStripMenuItem();
      表示速度項=new ToolStripMenuItem();
      開く小窓=new OpenFileDialog();
      保存小窓=new SaveFileDialog();
      描画板=new Panel();
      描画域=new PictureBox();
      撮影小窓=new SaveFileDialog();
      状態帯.SuspendLayout();
      釦帯.SuspendLayout();
      描画板.SuspendLayout();
      ((ISupportInitialize)描画域).BeginInit();
      SuspendLayout();
      //
      // 状態帯
      //
      状態帯.BackColor=SystemColors.Control;
      状態帯.ImageScalingSize=new Size(24, 24);
      状態帯.Items.AddRange(new ToolStripItem[] {作番解番});
      状態帯.Location=new Point(0, 419);
      状態帯.Name="状態帯";
      状態帯.Padding=new Padding(1, 0, 10, 0);
      状態帯.Size=new Size(464, 22);
      状態帯.SizingGrip=false;
      状態帯.TabIndex=0;
      //
      // 作番解番
      //
      作番解番.Name="作番解番";
      作番解番.Size=new Size(219, 17);
      作番解番.Text="作品：0/0　解手順：0/0　ファイル：名前";
      //
      // 釦帯
      //
      釦帯.BackColor=SystemColors.Control;
      釦帯.GripStyle=ToolStripGripStyle.Hidden;
      釦帯.ImageScalingSize=new Size(20, 20);
      釦帯.Items.AddRange(new ToolStripItem[] {
        開く釦, 貼る釦, 保存釦, 撮影釦, 釦帯仕切り1,
        前図釦, 次図釦, 釦帯仕切り2,
        始図釦, 戻る釦, 停止釦, 進む釦, 自動釦, 終図釦, 指図釦, 釦帯仕切り3,
        速く釦, 遅く釦, 釦帯仕切り4, 設定釦});
      釦帯.Location=new Point(0, 0);
      釦帯.Name="釦帯";
      釦帯.Size=new Size(464, 27);
      釦帯.TabIndex=1;
      //
      // 開く釦
      //
      開く釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      開く釦.Image=(Image)resources.GetObject("開く釦.Image");
      開く釦.ImageTransparentColor=Color.Magenta;
      開く釦.Name="開く釦";
      開く釦.Size=new Size(24, 24);
      開く釦.Text="開";
      開く釦.ToolTipText="作品ファイルを開く (Ctrl-O)";
      開く釦.Click+=new EventHandler(開く釦_Click);
      //
      // 貼る釦
      //
      貼る釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      貼る釦.Image=(Image)resources.GetObject("貼る釦.Image");
      貼る釦.ImageTransparentColor=Color.Magenta;
      貼る釦.Name="貼る釦";
      貼る釦.Size=new Size(24, 24);
      貼る釦.Text="貼";
      貼る釦.ToolTipText="作品データを貼付け (Ctrl-V)";
      貼る釦.Click+=new EventHandler(貼る釦_Click);
      //
      // 保存釦
      //
      保存釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      保存釦.Image=(Image)resources.GetObject("保存釦.Image");
      保存釦.ImageTransparentColor=Color.Magenta;
      保存釦.Name="保存釦";
      保存釦.Size=new Size(24, 24);
      保存釦.Text="保";
      保存釦.ToolTipText="名前を付けて保存 (Ctrl-S)";
      保存釦.Click+=new EventHandler(保存釦_Click);
      //
      // 撮影釦
      //
      撮影釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      撮影釦.Image=(Image)resources.GetObject("撮影釦.Image");
      撮影釦.ImageTransparentColor=Color.Magenta;
      撮影釦.Name="撮影釦";
      撮影釦.Size=new Size(24, 24);
      撮影釦.Text="撮";
      撮影釦.ToolTipText="局面を撮影 (Ctrl-P)";
      撮影釦.Click+=new EventHandler(撮影釦_Click);
      //
      // 釦帯仕切り1
      //
      釦帯仕切り1.Name="釦帯仕切り1";
      釦帯仕切り1.Size=new Size(6, 27);
      //
      // 前図釦
      //
      前図釦.DisplayStyle=ToolStripItemDisplayStyle.Text;
      前図釦.Font=new Font("Yu Gothic UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
      前図釦.Image=(Image)resources.GetObject("前図釦.Image");
      前図釦.ImageTransparentColor=Color.Magenta;
      前図釦.Name="前図釦";
      前図釦.Size=new Size(25, 24);
      前図釦.Text="前";
      前図釦.ToolTipText="前手順/作品に移動 (P)";
      前図釦.Click+=new EventHandler(前図釦_Click);
      //
      // 次図釦
      //
      次図釦.DisplayStyle=ToolStripItemDisplayStyle.Text;
      次図釦.Font=new Font("Yu Gothic UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
      次図釦.Image=(Image)resources.GetObject("次図釦.Image");
      次図釦.ImageTransparentColor=Color.Magenta;
      次図釦.Name="次図釦";
      次図釦.Size=new Size(25, 24);
      次図釦.Text="次";
      次図釦.ToolTipText="次手順/作品に移動 (N)";
      次図釦.Click+=new EventHandler(次図釦_Click);
      //
      // 釦帯仕切り2
      //
      釦帯仕切り2.Name="釦帯仕切り2";
      釦帯仕切り2.Size=new Size(6, 27);
      //
      // 始図釦
      //
      始図釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      始図釦.Image=(Image)resources.GetObject("始図釦.Image");
      始図釦.ImageTransparentColor=Color.Magenta;
      始図釦.Name="始図釦";
      始図釦.Size=new Size(24, 24);
      始図釦.Text="始";
      始図釦.ToolTipText="開始図に戻る (I)";
      始図釦.Click+=new EventHandler(始図釦_Click);
      //
      // 戻る釦
      //
      戻る釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      戻る釦.Image=(Image)resources.GetObject("戻る釦.Image");
      戻る釦.ImageTransparentColor=Color.Magenta;
      戻る釦.Name="戻る釦";
      戻る釦.Size=new Size(24, 24);
      戻る釦.Text="戻";
      戻る釦.ToolTipText="1手戻る (B)";
      戻る釦.Click+=new EventHandler(戻る釦_Click);
      //
      // 停止釦
      //
      停止釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      停止釦.Image=(Image)resources.GetObject("停止釦.Image");
      停止釦.ImageTransparentColor=Color.Magenta;
      停止釦.Name="停止釦";
      停止釦.Size=new Size(24, 24);
      停止釦.Text="止";
      停止釦.ToolTipText="止まる (S)";
      停止釦.Click+=new EventHandler(停止釦_Click);
      //
      // 進む釦
      //
      進む釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      進む釦.Image=(Image)resources.GetObject("進む釦.Image");
      進む釦.ImageTransparentColor=Color.Magenta;
      進む釦.Name="進む釦";
      進む釦.Size=new Size(24, 24);
      進む釦.Text="進";
      進む釦.ToolTipText="1手進む (F)";
      進む釦.Click+=new EventHandler(進む釦_Click);
      //
      // 自動釦
      //
      自動釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      自動釦.Image=(Image)resources.GetObject("自動釦.Image");
      自動釦.ImageTransparentColor=Color.Magenta;
      自動釦.Name="自動釦";
      自動釦.Size=new Size(24, 24);
      自動釦.Text="自";
      自動釦.ToolTipText="自動で進む (A)";
      自動釦.Click+=new EventHandler(自動釦_Click);
      //
      // 終図釦
      //
      終図釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      終図釦.Image=(Image)resources.GetObject("終図釦.Image");
      終図釦.ImageTransparentColor=Color.Magenta;
      終図釦.Name="終図釦";
      終図釦.Size=new Size(24, 24);
      終図釦.Text="終";
      終図釦.ToolTipText="終了図に跳ぶ (E)";
      終図釦.Click+=new EventHandler(終図釦_Click);
      //
      // 指図釦
      //
      指図釦.DisplayStyle=ToolStripItemDisplayStyle.Image;
      指図釦.Image=(Image)resources.GetObject("指図釦.Image");
      指図釦.ImageTransparentColor=Color.Magenta;
      指図釦.Name="指図釦";
      指図釦.Size=new Size(24, 24);
      指図釦.Text="指";
      指図釦.ToolTipText="指定先に跳ぶ (0/+/-)\r\n";
      指図釦.Click+=new EventHandler(指図釦_Click);
      //
      // 釦帯仕切り3
      //
      釦帯仕切り3.Name="釦帯仕切り3";
      釦帯仕切り3.Size=new Size(6, 27);
      //
      // 速く釦
      //
      速く釦.DisplayStyle=ToolStripItemDisplayStyle.Text;
      速く釦.Font=new Font("Yu Gothic UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
      速く釦.Image=(Image)resources.GetObject("速く釦.Image");
      速く釦.ImageTransparentColor=Color.Magenta;
      速く釦.Name="速く釦";
      速く釦.Size=new Size(25, 24);
      速く釦.Text="速";
      速く釦.ToolTipText="自動を速く (R)";
      速く釦.Click+=new EventHandler(速く釦_Click);
      //
      // 遅く釦
      //
      遅く釦.DisplayStyle=ToolStripItemDisplayStyle.Text;
      遅く釦.Font=new Font("Yu Gothic UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
      遅く釦.Image=(Image)resources.GetObject("遅く釦.Image");
      遅く釦.ImageTransparentColor=Color.Magenta;
      遅く釦.Name="遅く釦";
      遅く釦.Size=new Size(25, 24);
      遅く釦.Text="遅";
      遅く釦.ToolTipText="自動を遅く (W)";
      遅く釦.Click+=new EventHandler(遅く釦_Click);
      //
      // 釦帯仕切り4
      //
      釦帯仕切り4.Name="釦帯仕切り4";
      釦帯仕切り4.Size=new Size(6, 27);
      //
      // 設定釦
      //
      設定釦.DisplayStyle=ToolStripItemDisplayStyle.Text;
      設定釦.DropDownItems.AddRange(new ToolStripItem[] {受方持駒表示項, 総括字母項, 表示速度項});
      設定釦.Font=new Font("Yu Gothic UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 128);
      設定釦.Image=(Image)resources.GetObject("設定釦.Image");
      設定釦.ImageTransparentColor=Color.Magenta;
      設定釦.Name="設定釦";
      設定釦.Size=new Size(34, 24);
      設定釦.Text="設";
      設定釦.ToolTipText="受方持駒・フォント・速度の設定";
      //
      // 受方持駒表示項
      //
      受方持駒表示項.Name="受方持駒表示項";
      受方持駒表示項.Size=new Size(154, 22);
      受方持駒表示項.Text="受方持駒表示";
      受方持駒表示項.Click+=new EventHandler(受方持駒表示項_Click);
      //
      // 総括字母項
      //
      総括字母項.Name="総括字母項";
      総括字母項.Size=new Size(154, 22);
      総括字母項.Text="フォント...";
      総括字母項.Click+=new EventHandler(総括字母項_Click);
      //
      // 表示速度項
      //
      表示速度項.Name="表示速度項";
      表示速度項.Size=new Size(154, 22);
      表示速度項.Text="表示速度...";
      表示速度項.Click+=new EventHandler(表示速度項_Click);
      //
      // 描画板
      //
      描画板.AutoScroll=true;
      描画板.Controls.Add(描画域);
      描画板.Location=new Point(0, 25);
      描画板.Margin=new Padding(2);
      描画板.Name="描画板";
      描画板.Size=new Size(450, 396);
      描画板.TabIndex=2;
      //
      // 描画域
      //
      描画域.BackColor=Color.Transparent;
      描画域.Dock=DockStyle.Fill;
      描画域.Location=new Point(0, 0);
      描画域.Margin=new Padding(2);
      描画域.Name="描画域";
      描画域.Size=new Size(450, 396);
      描画域.SizeMode=PictureBoxSizeMode.AutoSize;
      描画域.TabIndex=0;
      描画域.TabStop=false;
      //
      // Cls主画面
      //
      AllowDrop=true;
      AutoScaleDimensions=new SizeF(6F, 12F);
      AutoScaleMode=AutoScaleMode.Font;
      BackColor=Color.SeaShell;
      ClientSize=new Size(464, 441);
      Controls.Add(描画板);
      Controls.Add(釦帯);
      Controls.Add(状態帯);
      Icon=(Icon)resources.GetObject("$this.Icon");
      KeyPreview=true;
      Margin=new Padding(2);
      MaximizeBox=false;
      Name="Cls主画面";
      StartPosition=FormStartPosition.Manual;
      Text="FmView 3.2.1 Copyright YAMADA, Taro 2021";
      FormClosing+=new FormClosingEventHandler(Cls主画面_FormClosing);
      ResizeEnd+=new EventHandler(Cls主画面_ResizeEnd);
      DragDrop+=new DragEventHandler(Cls主画面_DragDrop);
      DragEnter+=new DragEventHandler(Cls主画面_DragEnter);
      KeyDown+=new KeyEventHandler(Cls主画面_KeyDown);
      状態帯.ResumeLayout(false);
      状態帯.PerformLayout();
      釦帯.ResumeLayout(false);
      釦帯.PerformLayout();
      描画板.ResumeLayout(false);
      描画板.PerformLayout();
      ((ISupportInitialize)描画域).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }


  }

}
