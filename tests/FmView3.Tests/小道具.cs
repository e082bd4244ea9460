/*
 * Runs an action while a 100 ms WinForms timer closes every modal form in Application.OpenForms on
 * each tick and counts it. Test parallelization is switched off for the whole assembly.
 */
using System;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FmView3.Tests {
    // 試験の中で開く通知箱（MessageBox）を閉じる
    static class 小道具 {
        public static int 閉じた数 { get; private set; }

        public static T 通知箱を閉じて<T>(Func<T> a処理) {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) => {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) { f.Close(); 閉じた数++; }
            };
            t.Start();
            try { return a処理(); } finally { t.Stop(); t.Dispose(); }
        }
    }
}
