/*
 * Creates or edits one custom message template. On load, a positive Id makes GetCTList fetch that
 * template and fill the title and content boxes; otherwise both boxes start empty. The confirm
 * button checks both lengths, then wraps the text and Id in a CustomMsg. OperCustomTemp
 * URL-encodes that object into its query string. A reply ending in "ok" sends the main form back
 * to FrmTempList; any other reply is shown as an error. Reload reruns the load handler for a form
 * that is being reused.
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
    public class FrmCustomTempForm : BaseForm
    {
        /// <summary>
        /// Created in the load handler, so the confirm button depends on Load having run first.
        /// </summary>
        private FrmAlert msgBox;
        public int Id { get; set; }

        public FrmCustomTempForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An id of zero or less leaves Id at 0. Load then treats the form as a new template, and 0
        /// is the id sent to the server.
        /// </summary>
        public FrmCustomTempForm(int id)
        {
            if (id > 0)
            {
                this.Id = id;
            }
            InitializeComponent();
        }

        private void btnclear_Click(object sender, EventArgs e) // 返回
        {
            // The cast throws if the hosting parent is some other form type.
            FrmMain _frmMain = (FrmMain)this.ParentForm;
            Utils.ControlVisble(_frmMain, "FrmTempList", null);
        }

        private void btnceshi_Click(object sender, EventArgs e) // 确定
        {
            // Length counts UTF-16 code units, so a 15-character Chinese title passes and a
            // 16-character one is rejected before any request is made.
            if(customTitle.Text.Length > 15)
            {
                msgBox.Alert = "模板标题不能超出15个字符！";
                msgBox.ShowDialog();
                return;
            }
            if(customContent.Text.Length > 300)
            {
                msgBox.Alert = "模板内容不能超出300个字符！";
                msgBox.ShowDialog();
                return;
            }
            CustomMsg cm = new CustomMsg();
            cm.customTitle = customTitle.Text;
            cm.customContent = customContent.Text;
            cm.id = this.Id;
            string result = OperCustomTemp(cm);
            // "upok" selects the update message, and any other reply ending in "ok" selects the
            // add message. A reply without that ending is shown to the user as it is.
            if(result.EndsWith("ok"))
            {
                if(result == "upok")
                {
                    msgBox.Alert = "修改模板成功！";
                    msgBox.ShowDialog();
                }
                else
                {
                    msgBox.Alert = "新增模板成功！";
                    msgBox.ShowDialog();
                }
                FrmMain _frmMain = (FrmMain)this.ParentForm;
                Utils.ControlVisble(_frmMain, "FrmTempList", null);
            }
            else
            {
                msgBox.Alert = result;
                msgBox.ShowDialog();
            }
        }

        private void FrmCustomTempForm_Load(object sender, EventArgs e)
        {
            // One alert serves every load, so Reload does not leave the earlier one undisposed.
            if (msgBox == null)
            {
                msgBox = new FrmAlert();
            }
            if (this.Id > 0)
            {
                // Only the first element is used, and an empty list throws here.
                List<CustomMsg> lsCustomTemp = JsonHelper.JSONToObject<List<CustomMsg>>(GetCTList(this.Id.ToString()));
                customTitle.Text = lsCustomTemp[0].customTitle;
                customContent.Text = lsCustomTemp[0].customContent;
            }
            else
            {
                customTitle.Text = "";
                customContent.Text = "";
            }
        }

        /// <summary>
        /// 自定义模板
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string GetCTList(string id)
        {
            string api = "http://api.sms.example/MsgAjax.ashx?action=GetCustomTempById&CustomID=" + id;
            string json = Utils.HttpPost(api, "");
            return json;
        }

        private string OperCustomTemp(CustomMsg cm)
        {
            // Encoding is needed because the JSON holds quotes, braces and possibly Chinese text
            // that would otherwise break the query string. The request body is empty.
            string api = "http://api.sms.example/MsgAjax.ashx?action=OperCustomTemp&username=" + Config.UserName +
                "&OperModel=" + HttpUtility.UrlEncode(JsonHelper.ObjectToJSON(cm), Encoding.UTF8);
            string json = Utils.HttpPost(api, "");
            return json;
        }

        /// <summary>
        /// Because Id has a public setter, callers can change it and call this to refresh the boxes
        /// without a new form.
        /// </summary>
        public void Reload()
        {
            FrmCustomTempForm_Load(null, null);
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
            this.label3 = new Label();
            this.customContent = new TextBox();
            this.label2 = new Label();
            this.customTitle = new TextBox();
            this.btnceshi = new Button();
            this.btnclear = new Button();
            this.SuspendLayout();
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(63, 77);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "模板标题：";
            // customContent
            this.customContent.Location = new Point(157, 136);
            this.customContent.Margin = new Padding(4);
            this.customContent.Multiline = true;
            this.customContent.Name = "customContent";
            this.customContent.Size = new Size(477, 107);
            this.customContent.TabIndex = 13;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(62, 161);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "模板内容：";
            // customTitle
            this.customTitle.Location = new Point(157, 77);
            this.customTitle.Name = "customTitle";
            this.customTitle.Size = new Size(404, 25);
            this.customTitle.TabIndex = 15;
            // btnceshi
            this.btnceshi.BackColor = Color.Blue;
            this.btnceshi.FlatStyle = FlatStyle.Popup;
            this.btnceshi.ForeColor = SystemColors.ButtonHighlight;
            this.btnceshi.Location = new Point(224, 279);
            this.btnceshi.Margin = new Padding(4);
            this.btnceshi.Name = "btnceshi";
            this.btnceshi.Size = new Size(117, 40);
            this.btnceshi.TabIndex = 17;
            this.btnceshi.Text = "确定";
            this.btnceshi.UseVisualStyleBackColor = false;
            this.btnceshi.Click += new EventHandler(this.btnceshi_Click);
            // btnclear
            this.btnclear.BackColor = Color.Blue;
            this.btnclear.FlatStyle = FlatStyle.Popup;
            this.btnclear.ForeColor = SystemColors.ButtonHighlight;
            this.btnclear.Location = new Point(373, 278);
            this.btnclear.Margin = new Padding(4);
            this.btnclear.Name = "btnclear";
            this.btnclear.Size = new Size(125, 40);
            this.btnclear.TabIndex = 16;
            this.btnclear.Text = "返回";
            this.btnclear.UseVisualStyleBackColor = false;
            this.btnclear.Click += new EventHandler(this.btnclear_Click);
            // FrmCustomTempForm
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.ClientSize = new Size(776, 414);
            this.Controls.Add(this.btnceshi);
            this.Controls.Add(this.btnclear);
            this.Controls.Add(this.customTitle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.customContent);
            this.Controls.Add(this.label2);
            this.Name = "FrmCustomTempForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmCustomTempForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label3;
        /// <summary>
        /// Public, unlike customTitle.
        /// </summary>
        public TextBox customContent;
        private Label label2;
        private TextBox customTitle;
        private Button btnceshi;
        private Button btnclear;
    }

    /// <summary>
    /// 自定义模板，字段名与接口一致
    /// </summary>
    public class CustomMsg
    {
        public int id { get; set; }
        public string customTitle { get; set; }
        public string customContent { get; set; }
    }
}
