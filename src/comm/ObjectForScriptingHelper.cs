/*
 * A COM-visible object that keeps the main form it was built with; its initregedit method shows
 * the given message in a message box.
 */
using System.Windows.Forms;

namespace msgSystem.comm
{
    /// <summary>
    /// js调用c#类
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class ObjectForScriptingHelper
    {
        private FrmMain mainWindow;

        //构造函数
        public ObjectForScriptingHelper(FrmMain main)
        {
            this.mainWindow = main;
        }

        public void initregedit(string message)
        {
            MessageBox.Show(message);

        }

    }
}
