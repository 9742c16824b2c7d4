/*
 * Login window and the program's first form. The click handler sends the trimmed user name and the
 * password as URL-encoded query parameters in an empty-bodied POST and parses the JSON reply into
 * a string dictionary. When status is not "1", it shows the server's msg in a reused alert.
 * Otherwise it stores the user name in Config, opens FrmMain with the returned session and hides
 * itself. A link opens FrmSendDuan as a modal dialog.
 */
using HFYMsg.UI;
using msgSystem.comm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace msgSystem
{
    public class FrmLogin : Form
    {
        /// <summary>
        /// Created once in Load and reused for every failed-login message.
        /// </summary>
        private FrmAlert msgBox;

        public FrmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            msgBox = new FrmAlert();
        }

        private void btnLogin_Click(object sender, EventArgs e) // 登录
        {
            // The trimmed name is what goes to the server, to Config and to FrmMain, so later
            // requests use the same name that logged in; the password is sent untrimmed.
            string username = txtUserName.Text.Trim();
            string api = "http://api.sms.example/MsgAjax.ashx?action=Login&username=" + HttpUtility.UrlEncode(username, Encoding.UTF8) +
                "&password=" + HttpUtility.UrlEncode(txtPassword.Text, Encoding.UTF8);
            Dictionary<string, string> dict = Utils.JSON_Dic(Utils.HttpPost(api, ""));
            if (dict["status"] != "1")
            {
                msgBox.Alert = dict["msg"];
                msgBox.ShowDialog();
                return;
            }
            Config.UserName = username;
            FrmMain frmMain = new FrmMain();
            frmMain.Username = username;
            frmMain.SessionId = dict["session"];
            // Hands the main form a reference back to this hidden login form.
            frmMain.FrmLoginActive = this;
            frmMain.Show();
            // Hide rather than Close: this is the form passed to Application.Run, so closing it
            // would end the program.
            this.Hide();
        }

        private void linkSendDuan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) // 体验106短信
        {
            new FrmSendDuan().ShowDialog(this);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtUserName = new TextBox();
            this.label2 = new Label();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.linkSendDuan = new LinkLabel();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户名：";
            // txtUserName
            this.txtUserName.Location = new Point(100, 32);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(160, 21);
            this.txtUserName.TabIndex = 1;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "密  码：";
            // txtPassword
            this.txtPassword.Location = new Point(100, 68);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(160, 21);
            this.txtPassword.TabIndex = 3;
            // btnLogin
            this.btnLogin.BackColor = Color.FromArgb(0, 0, 192);
            this.btnLogin.FlatStyle = FlatStyle.Popup;
            this.btnLogin.ForeColor = SystemColors.ButtonHighlight;
            this.btnLogin.Location = new Point(100, 108);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(88, 32);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // linkSendDuan
            this.linkSendDuan.AutoSize = true;
            this.linkSendDuan.Location = new Point(196, 118);
            this.linkSendDuan.Name = "linkSendDuan";
            this.linkSendDuan.Size = new Size(71, 12);
            this.linkSendDuan.TabIndex = 5;
            this.linkSendDuan.TabStop = true;
            this.linkSendDuan.Text = "体验106短信";
            this.linkSendDuan.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSendDuan_LinkClicked);
            // FrmLogin
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(310, 170);
            this.Controls.Add(this.linkSendDuan);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "红枫叶短信平台 - 登录";
            this.Load += new EventHandler(this.FrmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtUserName;
        private Label label2;
        private TextBox txtPassword;
        private Button btnLogin;
        private LinkLabel linkSendDuan;
    }
}
