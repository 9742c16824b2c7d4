/*
 * Shows one card per holiday message returned for ParentId. Load disposes every control already in
 * the flow panel, fetches the list, and calls addpanel once per entry. Each card gets the shared
 * title, a read-only text box and a button whose Tag holds the message text. Clicking a card's
 * button switches the main form to FrmSend and copies that text into its content box. The link
 * label returns to the template list.
 */
using msgSystem.comm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace msgSystem
{
    public class FrmHolidySend : HFYMsg.UI.BaseForm
    {
        public int parpageindex { get; set; }
        /// <summary>
        /// Every card shows this same heading, whatever its message.
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// Chooses which list GetHSList requests.
        /// </summary>
        public int ParentId { get; set; }

        public FrmHolidySend()
        {
            InitializeComponent();
        }

        public FrmHolidySend(int parpageindex, string title, int parentId)
        {
            this.parpageindex = parpageindex;
            this.title = title;
            this.ParentId = parentId;
            InitializeComponent();
        }

        #region 节日发送(接口新增方式)
        private void FrmHolidySend_Load(object sender, EventArgs e)
        {
            // This disposes and removes the two designer sample panels and any cards from an earlier
            // load, so Reload does not add duplicates or keep their handles.
            for (int i = flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
            {
                // The loop runs backward because disposing a control removes it from Controls and
                // shifts later indexes; a forward loop would skip every other control.
                flowLayoutPanel1.Controls[i].Dispose();
            }
            flowLayoutPanel1.Controls.Clear();
            // An empty list leaves the flow panel blank.
            List<HolidaySendMsg> lsHolidaySendMsgs = JsonHelper.JSONToObject<List<HolidaySendMsg>>(GetHSList(this.ParentId.ToString()));
            for (int i = 0; i < lsHolidaySendMsgs.Count; i++)
            {
                // The loop index becomes the name suffix, so the third entry gets "pn_2", "rte_2"
                // and "btn_2". Names stay unique only within one load.
                addpanel(i.ToString(), lsHolidaySendMsgs[i].content);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmMain _frmMain = (FrmMain)this.ParentForm;
            Utils.ControlVisble(_frmMain, "FrmTempList", null);
        }

        private string GetHSList(string ParentId)
        {
            string api = "http://api.sms.example/MsgAjax.ashx?action=GetHolidaySendList&ParentId=" + ParentId;
            string json = Utils.HttpPost(api, "");
            return json;
        }

        private void addpanel(string index, string content)
        {
            // 新增panel
            Panel addpn = new Panel();
            addpn.Name = "pn_" + index;
            addpn.BorderStyle = BorderStyle.FixedSingle;
            addpn.Size = new Size(250, 300);
            // The top margin of 50 separates rows when the flow panel wraps cards.
            addpn.Margin = new Padding() { Left = 20, Right = 20, Top = 50, Bottom = 3 };
            flowLayoutPanel1.Controls.Add(addpn);
            // 新增Label
            Label labelTitle = new Label();
            labelTitle.Text = title;
            labelTitle.AutoSize = true;
            labelTitle.ForeColor = Color.Red;
            labelTitle.Location = new Point(106, 14);
            labelTitle.Size = new Size(52, 15);
            addpn.Controls.Add(labelTitle);
            // 新增文本框
            RichTextBox contentEdit = new RichTextBox();
            contentEdit.BackColor = Color.White;
            contentEdit.BorderStyle = BorderStyle.None;
            contentEdit.Name = "rte_" + index;
            contentEdit.Location = new Point(11, 45);
            contentEdit.ReadOnly = true;
            contentEdit.ScrollBars = RichTextBoxScrollBars.Vertical;
            contentEdit.Size = new Size(225, 210);
            contentEdit.Text = content;
            addpn.Controls.Add(contentEdit);
            // 新增按钮
            Button addbt = new Button();
            addbt.Name = "btn_" + index;
            addbt.BackColor = Color.FromArgb(0, 0, 255);
            addbt.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            addbt.FlatAppearance.BorderSize = 1;
            addbt.FlatStyle = FlatStyle.Popup;
            addbt.ForeColor = Color.White;
            addbt.Location = new Point(150, 260);
            addbt.Size = new Size(91, 30);
            addbt.Text = "选择发送";
            // The Tag carries the message so one shared button_Click handler can serve every card.
            addbt.Tag = content;
            addbt.Click += new EventHandler(button_Click);
            addpn.Controls.Add(addbt);
        }

        private void button_Click(object sender, EventArgs e)
        {
            FrmMain _frmMain = (FrmMain)this.ParentForm;
            // The cast assumes that ControlVisble returns the FrmSend instance for that name. Any
            // text already in its content box is replaced.
            HFYMsg.UI.BaseForm frmGet = Utils.ControlVisble(_frmMain, "FrmSend", null);
            ((FrmSend)frmGet).content.Text = ((Button)sender).Tag.ToString();
        }

        public void Reload()
        {
            FrmHolidySend_Load(null, null);
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {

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
            this.splitContainer1 = new SplitContainer();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.button4 = new Button();
            this.richTextBox1 = new RichTextBox();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.button1 = new Button();
            this.richTextBox2 = new RichTextBox();
            this.linkLabel1 = new LinkLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // splitContainer1
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(2, 2, 2, 2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.linkLabel1);
            this.splitContainer1.Size = new Size(897, 468);
            this.splitContainer1.SplitterDistance = 768;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // flowLayoutPanel1
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(2, 2, 2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(768, 468);
            this.flowLayoutPanel1.TabIndex = 0;
            // panel1
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Location = new Point(22, 64);
            this.panel1.Margin = new Padding(22, 64, 22, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(210, 280);
            this.panel1.TabIndex = 0;
            // label1
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(80, 11);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "元宵节";
            // button4
            this.button4.BackColor = Color.Blue;
            this.button4.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.button4.FlatStyle = FlatStyle.Popup;
            this.button4.ForeColor = SystemColors.ButtonHighlight;
            this.button4.Location = new Point(133, 246);
            this.button4.Margin = new Padding(2, 2, 2, 2);
            this.button4.Name = "button4";
            this.button4.Size = new Size(68, 24);
            this.button4.TabIndex = 14;
            this.button4.Text = "选择发送";
            this.button4.UseVisualStyleBackColor = false;
            // richTextBox1
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Enabled = false;
            this.richTextBox1.Location = new Point(8, 36);
            this.richTextBox1.Margin = new Padding(2, 2, 2, 2);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new Size(194, 197);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "幸福是来自身边的每一份感动，来自照在身上的每一缕暖阳，来自亲情的温暖，来自亲人之间相互体贴相互包容的情怀，来自爱和被爱的幸福。幸福，其实很简单。元宵佳节到，祝你幸福快乐！";
            // panel2
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.richTextBox2);
            this.panel2.Location = new Point(276, 64);
            this.panel2.Margin = new Padding(22, 64, 22, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(210, 280);
            this.panel2.TabIndex = 1;
            // label2
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(80, 11);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "元宵节";
            // button1
            this.button1.BackColor = Color.Blue;
            this.button1.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.ForeColor = SystemColors.ButtonHighlight;
            this.button1.Location = new Point(133, 246);
            this.button1.Margin = new Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 24);
            this.button1.TabIndex = 17;
            this.button1.Text = "选择发送";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // richTextBox2
            this.richTextBox2.BackColor = Color.White;
            this.richTextBox2.BorderStyle = BorderStyle.None;
            this.richTextBox2.Enabled = false;
            this.richTextBox2.Location = new Point(8, 36);
            this.richTextBox2.Margin = new Padding(2, 2, 2, 2);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.richTextBox2.Size = new Size(194, 197);
            this.richTextBox2.TabIndex = 16;
            this.richTextBox2.Text = "幸福是来自身边的每一份感动，来自照在身上的每一缕暖阳，来自亲情的温暖，来自亲人之间相互体贴相互包容的情怀，来自爱和被爱的幸福。幸福，其实很简单。元宵佳节到，祝你幸福快乐！";
            // linkLabel1
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(16, 443);
            this.linkLabel1.Margin = new Padding(2, 0, 2, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(65, 12);
            this.linkLabel1.TabIndex = 13;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "返回上一页";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // FrmHolidySend
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(897, 468);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrmHolidySend";
            this.Load += new EventHandler(this.FrmHolidySend_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private SplitContainer splitContainer1;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Both sample panels exist only at design time; the load handler disposes them.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private LinkLabel linkLabel1;
        private RichTextBox richTextBox1;
        private Button button4;
        private Label label1;
        private Label label2;
        private Button button1;
        private RichTextBox richTextBox2;
    }

    public class HolidaySendMsg
    {
        public string content { get; set; }
    }
}
