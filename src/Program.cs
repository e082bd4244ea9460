/*
 * Entry point that runs the main form Cls主画面. It also declares the delegate types 跳先指定EventHandler
 * and 字母変更EventHandler.
 */
using System;
using System.Windows.Forms;

namespace FmView3 {
    static class Program {
        public const string 版権 = "Copyright YAMADA, Taro 2021";

        // Main(string[] args) 引数があれば、その問題ファイルを開いて始める
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With no argument the form gets an empty path rather than null.
            Application.Run(new Cls主画面(args.Length > 0 ? args[0] : ""));
        }
    }

    public delegate void 跳先指定EventHandler(object sender, 跳先指定EventArgs e);

    public delegate void 字母変更EventHandler(object sender, EventArgs e);
}
