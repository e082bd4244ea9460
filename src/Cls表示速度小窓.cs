/*
 * Dialog that sets Stc主制御.表示速度: OK stores the spinner value, while cancel restores the value saved
 * by 前処理.
 */
using System;
using System.Windows.Forms;



namespace FmView3 {
    public partial class Cls表示速度小窓 : Form {

        private int 退避表示速度 { get; set; }



        public Cls表示速度小窓() {
            InitializeComponent();
        }

        public void 前処理(int a表示速度) {
            this.退避表示速度 = a表示速度;
            // The value must lie within the spinner's 100 to 60000 range, or setting Value throws.
            this.表示速度値.Value = a表示速度;
        }

        private void OK釦_Click(object sender, EventArgs e) {
            Stc主制御.表示速度 = (int)this.表示速度値.Value;
            this.Close();
        }

        private void 取消釦_Click(object sender, EventArgs e) {
            Stc主制御.表示速度 = this.退避表示速度;
            this.Close();
        }
    }
}
