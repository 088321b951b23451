/*
 * Starts the program: turns on visual styles and runs MainForm on an STA thread until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace A600_4G_01_debugger
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
