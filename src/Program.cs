/*
 * Runs the WinForms message loop with the login form as the main form, so the program ends when
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace msgSystem
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：先显示登录窗体，登录后它隐藏在主窗体后面
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmLogin());
        }
    }
}
