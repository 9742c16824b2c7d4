/*
 * Send page shown inside the main form. The button builds a SendMsg request from Config.UserName,
 * the mobile text and the content text, and always shows the server's msg. It refreshes the
 * balance only when status is "1". Reload asks GetBalance for the current user and writes the
 * reply into FrmMain.btnye, so this form must be hosted with FrmMain as its ParentForm.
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
    public class FrmSend : BaseForm
    {
        private FrmAlert msgBox;

        public FrmSend()
        {
            InitializeComponent();
        }

        private void FrmSend_Load(object sender, EventArgs e)
        {
            msgBox = new FrmAlert();
        }

        private void btnSend_Click(object sender, EventArgs e) // 发送
        {
            // 多个号码用逗号或换行分隔
            string api = "http://api.sms.example/MsgAjax.ashx?action=SendMsg&username=" + HttpUtility.UrlEncode(Config.UserName, Encoding.UTF8) +
                "&mobile=" + HttpUtility.UrlEncode(txtMobile.Text, Encoding.UTF8) +
                "&content=" + HttpUtility.UrlEncode(content.Text, Encoding.UTF8);
            Dictionary<string, string> dict = Utils.JSON_Dic(Utils.HttpPost(api, ""));
            msgBox.Alert = dict["msg"];
            msgBox.ShowDialog();
            // The alert is modal, so the balance is fetched only after the user dismisses it.
            if (dict["status"] == "1")
            {
                Reload();
            }
        }

        /// <summary>
        /// 刷新余额，显示在主窗体的btnye上
        /// </summary>
        public void Reload()
        {
            string api = "http://api.sms.example/MsgAjax.ashx?action=GetBalance&username=" + HttpUtility.UrlEncode(Config.UserName, Encoding.UTF8);
            // The reply body is shown as the count as it stands, without JSON parsing.
            string balance = Utils.HttpPost(api, "");
            // ParentForm is the FrmMain whose panel hosts this form through Utils.ControlVisble.
            FrmMain _frmMain = (FrmMain)this.ParentForm;
            _frmMain.btnye.Text = "余额:" + balance + "条";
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
            this.txtMobile = new TextBox();
            this.label2 = new Label();
            this.content = new TextBox();
            this.btnSend = new Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(60, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "手机号码：";
            // txtMobile
            this.txtMobile.Location = new Point(140, 36);
            this.txtMobile.Multiline = true;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.ScrollBars = ScrollBars.Vertical;
            this.txtMobile.Size = new Size(480, 110);
            this.txtMobile.TabIndex = 1;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(60, 174);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "短信内容：";
            // content
            this.content.Location = new Point(140, 170);
            this.content.Multiline = true;
            this.content.Name = "content";
            this.content.ScrollBars = ScrollBars.Vertical;
            this.content.Size = new Size(480, 160);
            this.content.TabIndex = 3;
            // btnSend
            this.btnSend.BackColor = Color.Blue;
            this.btnSend.FlatStyle = FlatStyle.Popup;
            this.btnSend.ForeColor = SystemColors.ButtonHighlight;
            this.btnSend.Location = new Point(140, 350);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(117, 40);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // FrmSend
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(776, 414);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.content);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.label1);
            this.Name = "FrmSend";
            this.Load += new EventHandler(this.FrmSend_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtMobile;
        private Label label2;
        /// <summary>
        /// Public so FrmTempList can fill in a chosen template's text after switching to this form.
        /// </summary>
        public TextBox content;
        private Button btnSend;
    }
}
