/*
 * Entry point: it turns on visual styles and runs the main window on an STA thread until that
 * window closes.
 */
using System;
using System.Windows.Forms;

namespace FVC07_1chSample
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_FVC071CHSAMPLE());
        }
    }
}
