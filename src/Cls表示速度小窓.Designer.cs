namespace FmView3 {
    partial class Cls表示速度小窓 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.表示速度標 = new System.Windows.Forms.Label();
            this.表示速度値 = new System.Windows.Forms.NumericUpDown();
            this.取消釦 = new System.Windows.Forms.Button();
            this.OK釦 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.表示速度値)).BeginInit();
            this.SuspendLayout();
            // 
            // 表示速度標
            // 
            this.表示速度標.AutoSize = true;
            this.表示速度標.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.表示速度標.Location = new System.Drawing.Point(20, 20);
            this.表示速度標.Name = "表示速度標";
            this.表示速度標.Size = new System.Drawing.Size(132, 16);
            this.表示速度標.TabIndex = 0;
            this.表示速度標.Text = "表示速度（ミリ秒）";
            // 
            // 表示速度値
            // 
            this.表示速度値.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.表示速度値.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.表示速度値.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.表示速度値.Location = new System.Drawing.Point(161, 16);
            this.表示速度値.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.表示速度値.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.表示速度値.Name = "表示速度値";
            this.表示速度値.Size = new System.Drawing.Size(84, 23);
            this.表示速度値.TabIndex = 1;
            this.表示速度値.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.表示速度値.ThousandsSeparator = true;
            this.表示速度値.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // 取消釦
            // 
            this.取消釦.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.取消釦.Cursor = System.Windows.Forms.Cursors.Default;
            this.取消釦.Location = new System.Drawing.Point(184, 57);
            this.取消釦.Margin = new System.Windows.Forms.Padding(2);
            this.取消釦.Name = "取消釦";
            this.取消釦.Size = new System.Drawing.Size(70, 24);
            this.取消釦.TabIndex = 3;
            this.取消釦.Text = "取消し";
            this.取消釦.UseVisualStyleBackColor = true;
            this.取消釦.Click += new System.EventHandler(this.取消釦_Click);
            // 
            // OK釦
            // 
            this.OK釦.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK釦.Location = new System.Drawing.Point(101, 57);
            this.OK釦.Margin = new System.Windows.Forms.Padding(2);
            this.OK釦.Name = "OK釦";
            this.OK釦.Size = new System.Drawing.Size(70, 24);
            this.OK釦.TabIndex = 2;
            this.OK釦.Text = "OK";
            this.OK釦.UseVisualStyleBackColor = true;
            this.OK釦.Click += new System.EventHandler(this.OK釦_Click);
            // 
            // Cls表示速度小窓
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 92);
            this.ControlBox = false;
            this.Controls.Add(this.取消釦);
            this.Controls.Add(this.OK釦);
            this.Controls.Add(this.表示速度値);
            this.Controls.Add(this.表示速度標);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cls表示速度小窓";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "表示速度設定";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.表示速度値)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label 表示速度標;
        private System.Windows.Forms.NumericUpDown 表示速度値;
        private System.Windows.Forms.Button 取消釦;
        private System.Windows.Forms.Button OK釦;
    }
}
