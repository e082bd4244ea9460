/*
 * Dialog for editing the four fonts held in Stc主制御.基本環境. 前処理 must run before the dialog is shown:
 * it saves copies of the current fonts for cancel and fills the text boxes. The "…" buttons open a
 * FontDialog and only rewrite a text box as "name, size, style". 適用 parses the four texts and sets
 * them; if any font changed, it rebuilds Stc主制御.従属環境 and raises 字母変更. 取消 restores the saved fonts,
 * and rebuilds and notifies only if an earlier apply had changed something.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FmView3 {
    public class Cls総括字母小窓 : Form {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel 表枠;
        private Label 駒面字母標;
        private Label 王格字母標;
        private Label 語文字母標;
        private Label 筋段字母標;
        private TextBox 駒面字母文字列;
        private TextBox 王格字母文字列;
        private TextBox 語文字母文字列;
        private TextBox 筋段字母文字列;
        private Button 駒面字母釦;
        private Button 王格字母釦;
        private Button 語文字母釦;
        private Button 筋段字母釦;
        private Button OK釦;
        private Button 取消釦;
        private Button 適用釦;
        private FontDialog 字母小窓;
        public event 字母変更EventHandler 字母変更;
        private Font 退避駒面字母 { get; set; }
        private Font 退避王格字母 { get; set; }
        private Font 退避語文字母 { get; set; }
        private Font 退避筋段字母 { get; set; }
        /// <summary>
        /// Set by 適用釦_Click when at least one font changed and cleared by 前処理; 取消釦_Click uses it to
        /// decide whether the restored fonts need a rebuild and an event.
        /// </summary>
        private Boolean 字母変更Q { get; set; }

        public Cls総括字母小窓() {
            InitializeComponent();
            // Effects are hidden because 字母文字列編集 writes out only bold and italic; the picker caps
            // font size at 36.
            字母小窓.Color = System.Drawing.Color.Black;
            字母小窓.ShowColor = true;
            字母小窓.MaxSize = 36;
            字母小窓.ShowEffects = false;
        }

        public void 前処理() {
            // Clones are kept so that cancel can restore the fonts as they stood when the dialog
            // was prepared, even after several applies.
            退避駒面字母 = (Font)Stc主制御.基本環境.駒面字母.Clone();
            退避王格字母 = (Font)Stc主制御.基本環境.王格字母.Clone();
            退避語文字母 = (Font)Stc主制御.基本環境.語文字母.Clone();
            退避筋段字母 = (Font)Stc主制御.基本環境.筋段字母.Clone();
            駒面字母文字列.Text = 字母文字列編集(退避駒面字母);
            王格字母文字列.Text = 字母文字列編集(退避王格字母);
            語文字母文字列.Text = 字母文字列編集(退避語文字母);
            筋段字母文字列.Text = 字母文字列編集(退避筋段字母);
            字母変更Q = false;
        }

        private void OK釦_Click(object sender, EventArgs e) {
            適用釦_Click(sender, e);
            this.Close();
        }

        private void 取消釦_Click(object sender, EventArgs e) {
            // All four fonts are restored whatever happened. The return values are ignored here,
            // and 字母変更Q decides whether dependants must be rebuilt.
            Stc主制御.基本環境.字母設定(退避駒面字母, "駒面字母");
            Stc主制御.基本環境.字母設定(退避王格字母, "王格字母");
            Stc主制御.基本環境.字母設定(退避語文字母, "語文字母");
            Stc主制御.基本環境.字母設定(退避筋段字母, "筋段字母");
            if (字母変更Q) {
                Stc主制御.従属環境 = new Cls従属環境(Stc主制御.基本環境);
                // The event is raised after 従属環境 is rebuilt, so handlers see the restored fonts.
                字母変更(this, new EventArgs());
            }
            this.Close();
        }

        private void 適用釦_Click(object sender, EventArgs e) {
            // The text box holds "name, size, style" (e.g. "ＭＳ 明朝, 20, Bold"). It is wrapped in
            // braces before 字母生成 parses it, and the result of 字母設定 is taken as whether that font
            // changed.
            Font f = Cls基本環境.字母生成("{" + 駒面字母文字列.Text + "}");
            Boolean b駒面字母変更 = Stc主制御.基本環境.字母設定(f, "駒面字母");

            f = Cls基本環境.字母生成("{" + 王格字母文字列.Text + "}");
            Boolean b王格字母変更 = Stc主制御.基本環境.字母設定(f, "王格字母");

            f = Cls基本環境.字母生成("{" + 語文字母文字列.Text + "}");
            Boolean b語文字母変更 = Stc主制御.基本環境.字母設定(f, "語文字母");

            f = Cls基本環境.字母生成("{" + 筋段字母文字列.Text + "}");
            Boolean b筋段字母変更 = Stc主制御.基本環境.字母設定(f, "筋段字母");
            // All four fonts are set before this check, so one rebuild and one event cover any
            // number of changed fonts.
            if (b駒面字母変更 || b王格字母変更 || b語文字母変更 || b筋段字母変更) {
                Stc主制御.従属環境 = new Cls従属環境(Stc主制御.基本環境);
                字母変更(this, new EventArgs());
                字母変更Q = true;
            }
        }

        private void 字母釦_Click(object sender, EventArgs e) {
            // The property name is the button name minus "釦", e.g. "駒面字母釦" gives "駒面字母", and
            // reflection reads it. If a button or property is renamed, GetProperty returns null
            // and the next call throws.
            String str字母名 = ((Button)sender).Name.Replace("釦", "");
            字母小窓.Font = Stc主制御.基本環境.GetType().GetProperty(str字母名).GetValue(Stc主制御.基本環境, null) as Font;
            // Cancelling the picker leaves the text unchanged. Even a chosen font is only written
            // as text, and nothing reaches 基本環境 until 適用 or OK.
            if (字母小窓.ShowDialog() != DialogResult.OK) return;
            Font f = 字母小窓.Font;
            switch (((Button)sender).Name) {
                case "駒面字母釦":
                    駒面字母文字列.Text = 字母文字列編集(f);
                    break;
                case "王格字母釦":
                    王格字母文字列.Text = 字母文字列編集(f);
                    break;
                case "語文字母釦":
                    語文字母文字列.Text = 字母文字列編集(f);
                    break;
                case "筋段字母釦":
                    筋段字母文字列.Text = 字母文字列編集(f);
                    break;
            }
        }

        private static String 字母文字列編集(Font a字母) {
            // Math.Round rounds to even, so a size of 10.5 becomes 10 and 11.5 becomes 12.
            Int32 i大きさ = (Int32)Math.Round(a字母.Size, 0);
            String str書式;
            if (a字母.Bold && a字母.Italic) 
                str書式 = "Bold, Italic";
            else if (a字母.Bold) 
                str書式 = "Bold";
            else if (a字母.Italic) 
                str書式 = "Italic";
            else 
                str書式 = "Regular";
            // A bold 20-point "ＭＳ 明朝" gives "ＭＳ 明朝, 20, Bold"; underline and strikeout are not
            // written.
            return String.Format("{0}, {1}, {2}", a字母.Name, i大きさ, str書式);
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
            this.表枠 = new System.Windows.Forms.TableLayoutPanel();
            this.駒面字母標 = new System.Windows.Forms.Label();
            this.王格字母標 = new System.Windows.Forms.Label();
            this.語文字母標 = new System.Windows.Forms.Label();
            this.筋段字母標 = new System.Windows.Forms.Label();
            this.駒面字母文字列 = new System.Windows.Forms.TextBox();
            this.王格字母文字列 = new System.Windows.Forms.TextBox();
            this.語文字母文字列 = new System.Windows.Forms.TextBox();
            this.筋段字母文字列 = new System.Windows.Forms.TextBox();
            this.駒面字母釦 = new System.Windows.Forms.Button();
            this.王格字母釦 = new System.Windows.Forms.Button();
            this.語文字母釦 = new System.Windows.Forms.Button();
            this.筋段字母釦 = new System.Windows.Forms.Button();
            this.OK釦 = new System.Windows.Forms.Button();
            this.取消釦 = new System.Windows.Forms.Button();
            this.適用釦 = new System.Windows.Forms.Button();
            this.字母小窓 = new System.Windows.Forms.FontDialog();
            this.表枠.SuspendLayout();
            this.SuspendLayout();
            // 
            // 表枠
            // 
            this.表枠.ColumnCount = 3;
            this.表枠.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.表枠.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.表枠.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.表枠.Controls.Add(this.駒面字母標, 0, 0);
            this.表枠.Controls.Add(this.王格字母標, 0, 1);
            this.表枠.Controls.Add(this.語文字母標, 0, 2);
            this.表枠.Controls.Add(this.筋段字母標, 0, 3);
            this.表枠.Controls.Add(this.駒面字母文字列, 1, 0);
            this.表枠.Controls.Add(this.王格字母文字列, 1, 1);
            this.表枠.Controls.Add(this.語文字母文字列, 1, 2);
            this.表枠.Controls.Add(this.筋段字母文字列, 1, 3);
            this.表枠.Controls.Add(this.駒面字母釦, 2, 0);
            this.表枠.Controls.Add(this.王格字母釦, 2, 1);
            this.表枠.Controls.Add(this.語文字母釦, 2, 2);
            this.表枠.Controls.Add(this.筋段字母釦, 2, 3);
            this.表枠.Location = new System.Drawing.Point(17, 20);
            this.表枠.Name = "表枠";
            this.表枠.RowCount = 5;
            this.表枠.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.表枠.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.表枠.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.表枠.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.表枠.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.表枠.Size = new System.Drawing.Size(483, 144);
            this.表枠.TabIndex = 0;
            // 
            // 駒面字母標
            // 
            this.駒面字母標.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.駒面字母標.AutoSize = true;
            this.駒面字母標.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.駒面字母標.Location = new System.Drawing.Point(3, 8);
            this.駒面字母標.Name = "駒面字母標";
            this.駒面字母標.Size = new System.Drawing.Size(91, 16);
            this.駒面字母標.TabIndex = 0;
            this.駒面字母標.Text = "駒面フォント";
            this.駒面字母標.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 王格字母標
            // 
            this.王格字母標.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.王格字母標.AutoSize = true;
            this.王格字母標.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.王格字母標.Location = new System.Drawing.Point(3, 40);
            this.王格字母標.Name = "王格字母標";
            this.王格字母標.Size = new System.Drawing.Size(91, 16);
            this.王格字母標.TabIndex = 0;
            this.王格字母標.Text = "王冠フォント";
            // 
            // 語文字母標
            // 
            this.語文字母標.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.語文字母標.AutoSize = true;
            this.語文字母標.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.語文字母標.Location = new System.Drawing.Point(3, 72);
            this.語文字母標.Name = "語文字母標";
            this.語文字母標.Size = new System.Drawing.Size(108, 16);
            this.語文字母標.TabIndex = 0;
            this.語文字母標.Text = "タイトルフォント";
            // 
            // 筋段字母標
            // 
            this.筋段字母標.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.筋段字母標.AutoSize = true;
            this.筋段字母標.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.筋段字母標.Location = new System.Drawing.Point(3, 104);
            this.筋段字母標.Name = "筋段字母標";
            this.筋段字母標.Size = new System.Drawing.Size(100, 16);
            this.筋段字母標.TabIndex = 0;
            this.筋段字母標.Text = "筋・段フォント";
            // 
            // 駒面字母文字列
            // 
            this.駒面字母文字列.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.駒面字母文字列.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.駒面字母文字列.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.駒面字母文字列.Location = new System.Drawing.Point(123, 4);
            this.駒面字母文字列.Name = "駒面字母文字列";
            this.駒面字母文字列.Size = new System.Drawing.Size(314, 23);
            this.駒面字母文字列.TabIndex = 1;
            this.駒面字母文字列.TabStop = true;
            this.駒面字母文字列.Text = "ＭＳ 明朝, 20, Bold";
            // 
            // 王格字母文字列
            // 
            this.王格字母文字列.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.王格字母文字列.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.王格字母文字列.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.王格字母文字列.Location = new System.Drawing.Point(123, 36);
            this.王格字母文字列.Name = "王格字母文字列";
            this.王格字母文字列.Size = new System.Drawing.Size(314, 23);
            this.王格字母文字列.TabIndex = 3;
            this.王格字母文字列.TabStop = true;
            this.王格字母文字列.Text = "ＭＳ 明朝, 9, Bold";
            // 
            // 語文字母文字列
            // 
            this.語文字母文字列.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.語文字母文字列.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.語文字母文字列.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.語文字母文字列.Location = new System.Drawing.Point(123, 68);
            this.語文字母文字列.Name = "語文字母文字列";
            this.語文字母文字列.Size = new System.Drawing.Size(314, 23);
            this.語文字母文字列.TabIndex = 5;
            this.語文字母文字列.TabStop = true;
            this.語文字母文字列.Text = "ＭＳ 明朝, 18, Bold";
            // 
            // 筋段字母文字列
            // 
            this.筋段字母文字列.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.筋段字母文字列.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.筋段字母文字列.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.筋段字母文字列.Location = new System.Drawing.Point(123, 100);
            this.筋段字母文字列.Name = "筋段字母文字列";
            this.筋段字母文字列.Size = new System.Drawing.Size(314, 23);
            this.筋段字母文字列.TabIndex = 7;
            this.筋段字母文字列.TabStop = true;
            this.筋段字母文字列.Text = "ＭＳ 明朝, 14, Regular";
            // 
            // 駒面字母釦
            // 
            this.駒面字母釦.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.駒面字母釦.Location = new System.Drawing.Point(443, 4);
            this.駒面字母釦.Name = "駒面字母釦";
            this.駒面字母釦.Size = new System.Drawing.Size(30, 23);
            this.駒面字母釦.TabIndex = 2;
            this.駒面字母釦.TabStop = true;
            this.駒面字母釦.Text = "…";
            this.駒面字母釦.UseVisualStyleBackColor = true;
            this.駒面字母釦.Click += new System.EventHandler(this.字母釦_Click);
            // 
            // 王格字母釦
            // 
            this.王格字母釦.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.王格字母釦.Location = new System.Drawing.Point(443, 36);
            this.王格字母釦.Name = "王格字母釦";
            this.王格字母釦.Size = new System.Drawing.Size(30, 23);
            this.王格字母釦.TabIndex = 4;
            this.王格字母釦.TabStop = true;
            this.王格字母釦.Text = "…";
            this.王格字母釦.UseVisualStyleBackColor = true;
            this.王格字母釦.Click += new System.EventHandler(this.字母釦_Click);
            // 
            // 語文字母釦
            // 
            this.語文字母釦.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.語文字母釦.Location = new System.Drawing.Point(443, 68);
            this.語文字母釦.Name = "語文字母釦";
            this.語文字母釦.Size = new System.Drawing.Size(30, 23);
            this.語文字母釦.TabIndex = 6;
            this.語文字母釦.TabStop = true;
            this.語文字母釦.Text = "…";
            this.語文字母釦.UseVisualStyleBackColor = true;
            this.語文字母釦.Click += new System.EventHandler(this.字母釦_Click);
            // 
            // 筋段字母釦
            // 
            this.筋段字母釦.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.筋段字母釦.Location = new System.Drawing.Point(443, 100);
            this.筋段字母釦.Name = "筋段字母釦";
            this.筋段字母釦.Size = new System.Drawing.Size(30, 23);
            this.筋段字母釦.TabIndex = 8;
            this.筋段字母釦.TabStop = true;
            this.筋段字母釦.Text = "…";
            this.筋段字母釦.UseVisualStyleBackColor = true;
            this.筋段字母釦.Click += new System.EventHandler(this.字母釦_Click);
            // 
            // OK釦
            // 
            this.OK釦.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK釦.Location = new System.Drawing.Point(262, 163);
            this.OK釦.Name = "OK釦";
            this.OK釦.Size = new System.Drawing.Size(70, 22);
            this.OK釦.TabIndex = 9;
            this.OK釦.TabStop = true;
            this.OK釦.Text = "OK";
            this.OK釦.UseVisualStyleBackColor = true;
            this.OK釦.Click += new System.EventHandler(this.OK釦_Click);
            // 
            // 取消釦
            // 
            this.取消釦.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.取消釦.Location = new System.Drawing.Point(345, 163);
            this.取消釦.Name = "取消釦";
            this.取消釦.Size = new System.Drawing.Size(70, 22);
            this.取消釦.TabIndex = 10;
            this.取消釦.TabStop = true;
            this.取消釦.Text = "取消し";
            this.取消釦.UseVisualStyleBackColor = true;
            this.取消釦.Click += new System.EventHandler(this.取消釦_Click);
            // 
            // 適用釦
            // 
            this.適用釦.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.適用釦.Location = new System.Drawing.Point(428, 163);
            this.適用釦.Name = "適用釦";
            this.適用釦.Size = new System.Drawing.Size(70, 22);
            this.適用釦.TabIndex = 11;
            this.適用釦.TabStop = true;
            this.適用釦.Text = "適用";
            this.適用釦.UseVisualStyleBackColor = true;
            this.適用釦.Click += new System.EventHandler(this.適用釦_Click);
            // 
            // Cls総括字母小窓
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 199);
            this.ControlBox = false;
            this.Controls.Add(this.適用釦);
            this.Controls.Add(this.取消釦);
            this.Controls.Add(this.OK釦);
            this.Controls.Add(this.表枠);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cls総括字母小窓";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "フォント設定";
            this.TopMost = true;
            this.表枠.ResumeLayout(false);
            this.表枠.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
