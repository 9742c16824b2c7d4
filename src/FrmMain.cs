/*
 * Hosts the main borderless window, where a header of picture-box icons switches between embedded
 * child forms and portal pages shown in the WebBrowser. Before most page loads, the session cookie
 * held in SessionId is written into the WinINet cookie store, so the browser sends it with each
 * request. The mouse handlers let the user drag the window from the header, because the form has
 * no title bar. Navigation to the login page hides this form and shows the login form. Closing the
 * window ends the whole process.
 */
using HFYMsg.UI;
using msgSystem.comm;
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace msgSystem
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Key of the highlighted header icon. ResetIcon matches it against "icon1" to "icon5", and
        /// menuIco1_MouseLeave reads it.
        /// </summary>
        public string ActiveIcon = "icon1";
        public string Username = "";
        public string GroupId = "0";
        /// <summary>
        /// Expected as one name=value pair. The cookie calls split it on '=', so it must contain
        /// '=' before any icon click or Load runs, or indexing [1] throws.
        /// </summary>
        public string SessionId = "";
        public FrmLogin FrmLoginActive = null;

        /// <summary>
        /// WinINet's cookie store is the one the WebBrowser control reads, so a cookie set here
        /// goes out with the next Navigate to that host.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);
        public FrmMain()
        {
            InitializeComponent();
            webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            // Lets script in the loaded pages call into the helper through window.external; the
            // helper receives this form.
            this.webBrowser1.ObjectForScripting = new ObjectForScriptingHelper(this);

            // The form has no border, so dragging has to start from the header pieces. Each one
            // shares the form's drag handlers.
            tPanel.MouseDown += FrmMain_MouseDown;
            tPanel.MouseMove += FrmMain_MouseMove;
            tPanel.MouseUp += FrmMain_MouseUp;

            picLogo.MouseDown += FrmMain_MouseDown;
            picLogo.MouseMove += FrmMain_MouseMove;
            picLogo.MouseUp += FrmMain_MouseUp;

            panelFrmBox.MouseDown += FrmMain_MouseDown;
            panelFrmBox.MouseMove += FrmMain_MouseMove;
            panelFrmBox.MouseUp += FrmMain_MouseUp;

            // Casts every child of panelToos to PictureBox, so only picture boxes may be placed in
            // that panel.
            foreach (PictureBox item in panelToos.Controls)
            {
                item.MouseDown += FrmMain_MouseDown;
                item.MouseMove += FrmMain_MouseMove;
                item.MouseUp += FrmMain_MouseUp;
            }

            picLogo.BackColor = Color.Transparent;
            panelFrmBox.BackColor = Color.Transparent;

        }

        private void FrmMain_Load(object sender, EventArgs e)
        {

            // Passing nulls is fine because the handler never reads its arguments. SessionId
            // therefore has to be set before the form loads.
            menuIco1_Click(null, null);//初始化加载发送短信
        }
        //创建新窗口
        private void ShowNewForm(object sender, EventArgs e)
        {
            Form frm  = new FrmSend();
            frm.Show();
        }
        //打开文件
        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Personal is the user's Documents folder. The filter alternates display text and
            // pattern, so the dialog offers two choices.
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
            }
        }
        //保存
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
            }
        }

        private void menuIco1_Click(object sender, EventArgs e)
        {
            // With SessionId "sid=abc", the cookie name is "sid" and its data is "abc". Any text
            // after a second '=' is dropped.
            InternetSetCookie("http://168.msgportal.example/", SessionId.Split('=')[0], SessionId.Split('=')[1]);
            // The object returned for "FrmSend" is cast to FrmSend, so that lookup must yield that
            // type before Reload is called.
            var baseFrm = Utils.ControlVisble(this,"FrmSend");
            ((FrmSend)baseFrm).Reload();
        }
        //重置图标背景色
        public void ResetIcon(string s)
        {
            // Every icon is first reset to its plain image and then only the chosen one is swapped
            // to its "_2" image. A key such as "icon7", or any key not listed, leaves all icons
            // plain.
            ActiveIcon = s;
            menuIco1.Image = Properties.Resources.tool1;
            menuIco2.Image = Properties.Resources.tool2;
            menuIco3.Image = Properties.Resources.tool3;
            menuIco4.Image = Properties.Resources.tool4;
            menuIco5.Image = Properties.Resources.tool5;
            menuIco7.Image = Properties.Resources.tool7;
            switch (s)
            {
                case "icon1":
                    menuIco1.Image = Properties.Resources.tool1_2;
                    break;
                case "icon2":
                    menuIco2.Image = Properties.Resources.tool2_2;
                    break;
                case "icon3":
                    menuIco3.Image = Properties.Resources.tool3_2;
                    break;
                case "icon4":
                    menuIco4.Image = Properties.Resources.tool4_2;
                    break;
                case "icon5":
                    menuIco5.Image = Properties.Resources.tool5_2;
                    break;
            }

        }

        private void menuIco1_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the highlight on the active icon; any other icon reverts to its plain image
            // when the pointer leaves.
            if (ActiveIcon != "icon1")
            {
                menuIco1.Image = Properties.Resources.tool1;
            }
        }


        private void menuIco2_Click(object sender, EventArgs e)
        {
            // The cookie is refreshed before each portal navigation, so a session id changed since
            // the last page is picked up.
            InternetSetCookie("http://168.msgportal.example/", SessionId.Split('=')[0], SessionId.Split('=')[1]);
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Visible = true;
            webBrowser1.Navigate("http://168.msgportal.example//sendTask.aspx");
        }

        private void menuIco3_Click(object sender, EventArgs e)
        {
            Utils.ControlVisble(this, "FrmTempList");
        }

        private void menuIco4_Click(object sender, EventArgs e)
        {
            InternetSetCookie("http://168.msgportal.example/", SessionId.Split('=')[0], SessionId.Split('=')[1]);
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Visible = true;
            // The query value is percent-encoded, which lets the non-ASCII text travel safely in
            // the URL.
            webBrowser1.Navigate("http://168.msgportal.example//recharge.aspx?sourcereg=" + HttpUtility.UrlEncode("短信平台"));
        }

        private void menuIco5_Click(object sender, EventArgs e)
        {
            InternetSetCookie("http://168.msgportal.example/", SessionId.Split('=')[0], SessionId.Split('=')[1]);
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Visible = true;
            webBrowser1.Navigate("http://168.msgportal.example//sign.aspx");
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Environment.Exit stops the whole process, including any hidden login form, rather
            // than closing only this window.
            Environment.Exit(0);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//send.aspx");
        }


        private void msgList1_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//sendTask.aspx");
        }

        private void msglist2_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//sendTaskOK.aspx");
        }

        private void msgRetMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//taskReply.aspx");
        }

        private void reportMenuItem_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//taskReport.aspx");
        }

        private void holidayTemplate_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//holidayList.aspx");
        }

        private void birthdayTemplate_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//birthdaySend.aspx");
            // This page belongs to the fourth header icon, so that icon is highlighted after
            // navigating.
            ResetIcon("icon4");
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//userList.aspx");
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("http://168.msgportal.example//loginUser.aspx");
        }


        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            var url = e.Url.ToString();
            if (url.ToLower().IndexOf("login.aspx") > 0)
            {
                this.Hide();
                // FrmLoginActive has to be assigned before this runs; unlike the Navigated
                // handler, this path does not create one.
                FrmLoginActive.Show();
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A closed main form would otherwise leave the hidden login form keeping the message
            // loop alive.
            Environment.Exit(0);
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void picMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;

        }

        private void picResize_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                // A borderless form maximizes over the whole screen. Capping MaximumSize to the
                // working area keeps the taskbar visible.
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.WindowState = FormWindowState.Maximized;
            }
        }
        /// <summary>
        /// Static, so the drag flag is shared by every FrmMain instance. enterX and enterY are per
        /// instance.
        /// </summary>
        static bool IsDrag = false;
        int enterX;
        int enterY;

        private void FrmMain_MouseDown(object sender, MouseEventArgs e)
        {
            IsDrag = true;
            // Records the press point relative to the control that raised the event, not relative
            // to the form.
            this.enterX = e.Location.X;
            this.enterY = e.Location.Y;
        }

        private void FrmMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsDrag)
            {
                // Moves the form by the pointer's offset from the press point. Pressing at (10,5)
                // and moving to (14,7) shifts the form by (4,2), which puts the pointer back at
                // (10,5) on the control.
                this.Left += e.Location.X - enterX;
                this.Top += e.Location.Y - enterY;
            }
        }

        private void FrmMain_MouseUp(object sender, MouseEventArgs e)
        {
            IsDrag = false;
            this.enterX = 0;
            this.enterY = 0;
        }


        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            string url = e.Url.ToString();
            // Only the login page itself (login.aspx) counts as the session ending, not another
            // page whose name holds "login". The main form hides and the login form shows.
            if (url.ToLower().IndexOf("/login.aspx") >= 0)
            {
                this.Hide();
                if (FrmLoginActive == null)
                {
                    // Created lazily, so a main form opened without a login form still has one to
                    // show.
                    FrmLoginActive = new FrmLogin();
                }
                FrmLoginActive.Show();
            }
        }

        private void picMin_MouseEnter(object sender, EventArgs e)
        {
            // Hovering shows the "2" image and leaving restores the plain one; the designer starts
            // the button on the "2" image.
            picMin.BackgroundImage = Properties.Resources.btn_min2;
        }

        private void picMin_MouseLeave(object sender, EventArgs e)
        {
            picMin.BackgroundImage = Properties.Resources.btn_min;
        }

        private void picResize_MouseEnter(object sender, EventArgs e)
        {
        }

        private void picResize_MouseLeave(object sender, EventArgs e)
        {
        }

        private void picClose_MouseEnter(object sender, EventArgs e)
        {
            picClose.BackgroundImage = Properties.Resources.btn_close2;
        }

        private void picClose_MouseLeave(object sender, EventArgs e)
        {
            picClose.BackgroundImage = Properties.Resources.btn_close;
        }

        private void picLogo_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting a URL opens it in the default browser. Any failure to launch is
                // swallowed, so a click never raises an error.
                System.Diagnostics.Process.Start("http://www.msgportal.example/");
            }
            catch
            { }
        }


        private void label1_Click(object sender, EventArgs e)
        {
          
        }

        private void menuIco7_Click(object sender, EventArgs e)
        {
            // Reuses the same WebBrowser. Unlike the other portal pages, this one is opened
            // without setting the session cookie.
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Visible = true;
            webBrowser1.Navigate("http://check.msgportal.example/MsgDesc.html");
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }
    }
}
