/*
 * Starts the Windows Forms application on an STA thread with visual styles on and GDI+ compatible
 * text rendering off, running a new Main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace UrlMgr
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
            Application.Run(new Main());
        }
    }
}
