/*
 * Jump-to-move dialog. Three radio buttons choose whether the number n is an absolute move number,
 * n moves ahead of Stc主制御.表示中進行, or n moves back from it. Each mode sets the up-down control's
 * Maximum from 総手数 and the current progress. 実行 turns n into a target, clamps it to 0..総手数, raises
 * 跳先指定 with it, then relabels the progress, in red with a note when the target was clamped. 終了
 * hides the form, so the same instance, with its mode and value, is reused.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FmView3 {
    public class Cls跳先指定小窓 : Form {
        private System.ComponentModel.IContainer components = null;
        private Label 進行標;
        private NumericUpDown 指定値;
        private Button 実行釦;
        private RadioButton n手目択;
        private RadioButton n手先択;
        private RadioButton n手前択;
        private Button 終了釦;
        private Label 指定値標;
        public event 跳先指定EventHandler 跳先指定;

        public Cls跳先指定小窓() {
            InitializeComponent();
        }

        public void n手目選択() {
            n手目択.Checked = true;
            指定値.Maximum = Stc主制御.表示中作品.総手数;
        }

        public void n手先選択() {
            n手先択.Checked = true;
            // Remaining moves, e.g. 総手数 50 at move 30 gives a maximum of 20; a larger current
            // value is lowered to fit.
            指定値.Maximum = Stc主制御.表示中作品.総手数 - Stc主制御.表示中進行;
            if (指定値.Value > 指定値.Maximum) 指定値.Value = 指定値.Maximum;
        }

        public void n手前選択() {
            n手前択.Checked = true;
            指定値.Maximum = Stc主制御.表示中進行;
            if (指定値.Value > 指定値.Maximum) 指定値.Value = 指定値.Maximum;
        }

        /// <summary>
        /// Refreshes the label in black and re-derives Maximum for the checked mode, since both
        /// depend on the current 表示中進行.
        /// </summary>
        public void 進行設定() {
            進行標.Text = 進行();
            進行標.ForeColor = System.Drawing.Color.Black;
            if (n手目択.Checked) {
                指定値.Maximum = Stc主制御.表示中作品.総手数;
            } else if (n手先択.Checked) {
                指定値.Maximum = Stc主制御.表示中作品.総手数 - Stc主制御.表示中進行;
                if (指定値.Value > 指定値.Maximum) 指定値.Value = 指定値.Maximum;
            } else if (n手前択.Checked) {
                指定値.Maximum = Stc主制御.表示中進行;
                if (指定値.Value > 指定値.Maximum) 指定値.Value = 指定値.Maximum;
            }
        }

        private void 実行釦_Click(object sender, EventArgs e) {
            Int32 i跳先 = 跳先取得();
            String s注記 = "";
            // An out-of-range target is clamped rather than rejected, e.g. 総手数 50 at move 45 with
            // "ahead 10" gives 55, which is sent as 50 with the note.
            if (i跳先 > Stc主制御.表示中作品.総手数) {
                i跳先 = Stc主制御.表示中作品.総手数;
                s注記 = " ★跳先が手数の範囲外...";
            } else if (i跳先 < 0) {
                i跳先 = 0;
                s注記 = " ★跳先が手数の範囲外...";
            }
            跳先指定(this, new 跳先指定EventArgs(i跳先));
            // The label is built after the event, so it shows the progress the handler left
            // behind.
            進行標.Text = 進行() + s注記;
            進行標.ForeColor = s注記 == "" ? System.Drawing.Color.Black : System.Drawing.Color.Red;
        }

        private Int32 跳先取得() {
            // At move 30 with n = 5: ahead gives 35, back gives 25, absolute gives 5.
            if (n手先択.Checked)
                return Stc主制御.表示中進行 + (Int32)指定値.Value;
            else if (n手前択.Checked)
                return Stc主制御.表示中進行 - (Int32)指定値.Value;
            else return (Int32)指定値.Value;
        }

        private void 終了釦_Click(object sender, EventArgs e) {
            this.Hide();
        }

        /// <summary>
        /// All three radio buttons share this handler. CheckedChanged fires on both the button
        /// being cleared and the one being set, so 進行設定 runs twice per switch.
        /// </summary>
        private void n手目択_CheckedChanged(object sender, EventArgs e) {
            進行設定();
        }

        private String 進行() {
            String str説明;
            // Move 0 is labelled "開始図"; any other move is shown with thousands separators, e.g.
            // 1234 gives "第1,234手目".
            if (Stc主制御.表示中進行 == 0)
                str説明 = "開始図";
            else
                str説明 = String.Format("第{0:#,0}手目", Stc主制御.表示中進行);
            return str説明;
        }

        /// <summary> 使用されているリソースに後処理を実行します。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.進行標 = new System.Windows.Forms.Label();
            this.n手目択 = new System.Windows.Forms.RadioButton();
            this.n手先択 = new System.Windows.Forms.RadioButton();
            this.n手前択 = new System.Windows.Forms.RadioButton();
            this.指定値標 = new System.Windows.Forms.Label();
            this.指定値 = new System.Windows.Forms.NumericUpDown();
            this.実行釦 = new System.Windows.Forms.Button();
            this.終了釦 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.指定値)).BeginInit();
            this.SuspendLayout();
            // 
            // 進行標
            // 
            this.進行標.AutoSize = true;
            this.進行標.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.進行標.Location = new System.Drawing.Point(20, 20);
            this.進行標.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.進行標.Name = "進行標";
            this.進行標.Size = new System.Drawing.Size(59, 16);
            this.進行標.TabIndex = 0;
            this.進行標.Text = "開始図";
            // 
            // n手目択
            // 
            this.n手目択.AutoSize = true;
            this.n手目択.Checked = true;
            this.n手目択.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.n手目択.Location = new System.Drawing.Point(20, 48);
            this.n手目択.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.n手目択.Name = "n手目択";
            this.n手目択.Size = new System.Drawing.Size(140, 20);
            this.n手目択.TabIndex = 1;
            this.n手目択.TabStop = true;
            this.n手目択.Text = "ｎ手目（絶対値）";
            this.n手目択.UseVisualStyleBackColor = true;
            this.n手目択.CheckedChanged += new System.EventHandler(this.n手目択_CheckedChanged);
            // 
            // n手先択
            // 
            this.n手先択.AutoSize = true;
            this.n手先択.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.n手先択.Location = new System.Drawing.Point(20, 75);
            this.n手先択.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.n手先択.Name = "n手先択";
            this.n手先択.Size = new System.Drawing.Size(140, 20);
            this.n手先択.TabIndex = 2;
            this.n手先択.Text = "ｎ手先（相対値）";
            this.n手先択.UseVisualStyleBackColor = true;
            this.n手先択.CheckedChanged += new System.EventHandler(this.n手目択_CheckedChanged);
            // 
            // n手前択
            // 
            this.n手前択.AutoSize = true;
            this.n手前択.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.n手前択.Location = new System.Drawing.Point(20, 102);
            this.n手前択.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.n手前択.Name = "n手前択";
            this.n手前択.Size = new System.Drawing.Size(140, 20);
            this.n手前択.TabIndex = 3;
            this.n手前択.Text = "ｎ手前（相対値）";
            this.n手前択.UseVisualStyleBackColor = true;
            this.n手前択.CheckedChanged += new System.EventHandler(this.n手目択_CheckedChanged);
            // 
            // 指定値標
            // 
            this.指定値標.AutoSize = true;
            this.指定値標.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.指定値標.Location = new System.Drawing.Point(185, 49);
            this.指定値標.Name = "指定値標";
            this.指定値標.Size = new System.Drawing.Size(50, 16);
            this.指定値標.TabIndex = 0;
            this.指定値標.Text = "ｎの値";
            this.指定値標.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // 指定値
            // 
            this.指定値.AutoSize = true;
            this.指定値.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.指定値.Location = new System.Drawing.Point(243, 47);
            this.指定値.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.指定値.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.指定値.Name = "指定値";
            this.指定値.Size = new System.Drawing.Size(73, 23);
            this.指定値.TabIndex = 4;
            this.指定値.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.指定値.ThousandsSeparator = true;
            // 
            // 実行釦
            // 
            this.実行釦.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.実行釦.Location = new System.Drawing.Point(165, 134);
            this.実行釦.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.実行釦.Name = "実行釦";
            this.実行釦.Size = new System.Drawing.Size(70, 24);
            this.実行釦.TabIndex = 6;
            this.実行釦.Text = "実行";
            this.実行釦.UseVisualStyleBackColor = true;
            this.実行釦.Click += new System.EventHandler(this.実行釦_Click);
            // 
            // 終了釦
            // 
            this.終了釦.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.終了釦.Cursor = System.Windows.Forms.Cursors.Default;
            this.終了釦.Location = new System.Drawing.Point(248, 134);
            this.終了釦.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.終了釦.Name = "終了釦";
            this.終了釦.Size = new System.Drawing.Size(70, 24);
            this.終了釦.TabIndex = 7;
            this.終了釦.Text = "終了";
            this.終了釦.UseVisualStyleBackColor = true;
            this.終了釦.Click += new System.EventHandler(this.終了釦_Click);
            // 
            // Cls跳先指定小窓
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 169);
            this.ControlBox = false;
            this.Controls.Add(this.指定値標);
            this.Controls.Add(this.終了釦);
            this.Controls.Add(this.n手前択);
            this.Controls.Add(this.n手先択);
            this.Controls.Add(this.n手目択);
            this.Controls.Add(this.実行釦);
            this.Controls.Add(this.指定値);
            this.Controls.Add(this.進行標);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cls跳先指定小窓";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "跳先指定";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.指定値)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    /// <summary>
    /// Carries the clamped target move number computed in 実行釦_Click.
    /// </summary>
    public class 跳先指定EventArgs : EventArgs {
        public Int32 跳先 { get; private set; }

        public 跳先指定EventArgs(Int32 a跳先) {
            跳先 = a跳先;
        }
    }
}
