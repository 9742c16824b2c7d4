/*
 * Base for the app's embedded pages and popups, making each borderless and white from its
 * constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HFYMsg.UI
{
    /// <summary>
    /// 窗体基类：无边框，标题栏和关闭按钮由各窗体自己画
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
        }
    }
}
