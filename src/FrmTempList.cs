/*
 * Template page hosted in FrmMain. Each time it becomes visible, it rebuilds a row of holiday
 * buttons from GetHolidayList and a paged set of the user's own template cards from
 * GetCustomTempList. Each button carries its data in Tag, and the click handlers switch to other
 * hosted forms through Utils.ControlVisble. A holiday opens FrmHolidySend, Edit opens
 * FrmCustomTempForm with the template id, Add opens it with 0, and Send switches to FrmSend and
 * fills its content. pageIndex is kept between showings, so coming back reloads the same page.
 */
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
    public class FrmTempList : HFYMsg.UI.BaseForm
    {
        /// <summary>
        /// 1-based page of custom templates, sent as PageIndex and also handed to FrmHolidySend.
        /// </summary>
        public int pageIndex { get; set; }
        /// <summary>
        /// Cards per page, sent as PageSize and used to work out pageCount.
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>
        /// Recomputed on every custom-template load; it decides whether Next is enabled.
        /// </summary>
        private int pageCount = 1;

        public FrmTempList()
        {
            this.pageIndex = 1;
            this.pageSize = 6;
            InitializeComponent();
        }

        /// <summary>
        /// 每次显示时重新取节日和自定义模板，保存模板后回到这里能看到新的内容
        /// </summary>
        private void FrmTempList_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                Reload();
            }
        }

        public void Reload()
        {
            LoadHolidays();
            LoadCustomTemps();
        }

        #region 节日模板
        private void LoadHolidays()
        {
            // Children are disposed from the end because disposing a child removes it from the
            // collection, so walking forward would skip items; Clear then empties whatever is
            // left.
            for (int i = flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
            {
                flowLayoutPanel1.Controls[i].Dispose();
            }
            flowLayoutPanel1.Controls.Clear();
            string api = "http://api.sms.example/MsgAjax.ashx?action=GetHolidayList";
            // The reply is a JSON array of objects with id and title, mapped onto HolidayMsg.
            List<HolidayMsg> lsHolidays = JsonHelper.JSONToObject<List<HolidayMsg>>(Utils.HttpPost(api, ""));
            foreach (HolidayMsg holiday in lsHolidays)
            {
                Button addbt = new Button();
                addbt.Name = "btnHoliday_" + holiday.id;
                addbt.BackColor = Color.FromArgb(0, 0, 255);
                addbt.FlatStyle = FlatStyle.Popup;
                addbt.ForeColor = Color.White;
                addbt.Size = new Size(91, 30);
                addbt.Margin = new Padding(10, 3, 10, 3);
                addbt.Text = holiday.title;
                // The whole HolidayMsg rides in Tag, so holiday_Click needs no lookup.
                addbt.Tag = holiday;
                addbt.Click += new EventHandler(holiday_Click);
                flowLayoutPanel1.Controls.Add(addbt);
            }
        }

        private void holiday_Click(object sender, EventArgs e)
        {
            HolidayMsg holiday = (HolidayMsg)((Button)sender).Tag;
            FrmMain _frmMain = (FrmMain)this.ParentForm;
            // Passing arguments makes ControlVisble discard any existing FrmHolidySend and build a
            // new one from (pageIndex, title, id).
            Utils.ControlVisble(_frmMain, "FrmHolidySend", this.pageIndex, holiday.title, holiday.id);
        }
        #endregion

        #region 自定义模板
        private void LoadCustomTemps()
        {
            // Cleared the same way as the holiday row, so each page change replaces the cards.
            for (int i = flowLayoutPanel2.Controls.Count - 1; i >= 0; i--)
            {
                flowLayoutPanel2.Controls[i].Dispose();
            }
            flowLayoutPanel2.Controls.Clear();
            string api = "http://api.sms.example/MsgAjax.ashx?action=GetCustomTempList&username=" + HttpUtility.UrlEncode(Config.UserName, Encoding.UTF8) +
                "&PageIndex=" + this.pageIndex + "&PageSize=" + this.pageSize;
            PageModel<CustomMsg> page = JsonHelper.JSONToObject<PageModel<CustomMsg>>(Utils.HttpPost(api, ""));
            // Ceiling division with a floor of 1: 13 records at 6 per page gives (13+5)/6 = 3
            // pages, and 0 records still gives one page, so the label reads 1/1.
            pageCount = Math.Max(1, (page.RecordCount + this.pageSize - 1) / this.pageSize);
            lblPage.Text = "第" + this.pageIndex + "/" + pageCount + "页";
            // The buttons are enabled from the current index, so paging through them stays within
            // 1..pageCount.
            btnPrev.Enabled = this.pageIndex > 1;
            btnNext.Enabled = this.pageIndex < pageCount;
            foreach (CustomMsg cm in page.PageData)
            {
                addpanel(cm);
            }
        }

        /// <summary>
        /// 一个模板一张卡片：标题、内容、编辑和选择发送
        /// </summary>
        private void addpanel(CustomMsg cm)
        {
            // Each card is named with the template id, and the flow panel wraps the cards in the
            // order the page lists them.
            Panel addpn = new Panel();
            addpn.Name = "pn_" + cm.id;
            addpn.BorderStyle = BorderStyle.FixedSingle;
            addpn.Size = new Size(230, 150);
            addpn.Margin = new Padding(10, 10, 10, 3);
            flowLayoutPanel2.Controls.Add(addpn);
            // 标题
            Label labelTitle = new Label();
            labelTitle.Name = "lbl_" + cm.id;
            labelTitle.Text = cm.customTitle;
            labelTitle.AutoSize = true;
            labelTitle.ForeColor = Color.Red;
            labelTitle.Location = new Point(10, 8);
            addpn.Controls.Add(labelTitle);
            // 内容
            RichTextBox contentEdit = new RichTextBox();
            contentEdit.Name = "rte_" + cm.id;
            contentEdit.BackColor = Color.White;
            contentEdit.BorderStyle = BorderStyle.None;
            contentEdit.Location = new Point(10, 30);
            contentEdit.ReadOnly = true;
            contentEdit.ScrollBars = RichTextBoxScrollBars.Vertical;
            contentEdit.Size = new Size(208, 80);
            contentEdit.Text = cm.customContent;
            addpn.Controls.Add(contentEdit);
            // 编辑
            Button btnEdit = new Button();
            btnEdit.Name = "btnEdit_" + cm.id;
            btnEdit.FlatStyle = FlatStyle.Popup;
            btnEdit.Location = new Point(50, 115);
            btnEdit.Size = new Size(70, 26);
            btnEdit.Text = "编辑";
            // Edit carries the id, boxed as an int, which btnEdit_Click unboxes.
            btnEdit.Tag = cm.id;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            addpn.Controls.Add(btnEdit);
            // 选择发送
            Button btnSend = new Button();
            btnSend.Name = "btnSend_" + cm.id;
            btnSend.BackColor = Color.FromArgb(0, 0, 255);
            btnSend.FlatStyle = FlatStyle.Popup;
            btnSend.ForeColor = Color.White;
            btnSend.Location = new Point(130, 115);
            btnSend.Size = new Size(88, 26);
            btnSend.Text = "选择发送";
            // Send carries the content text itself rather than the id.
            btnSend.Tag = cm.customContent;
            btnSend.Click += new EventHandler(btnSend_Click);
            addpn.Controls.Add(btnSend);
        }

        private void btnEdit_Click(object sender, EventArgs e) // 编辑
        {
            FrmMain _frmMain = (FrmMain)this.ParentForm;
            // Passing the id as an argument makes ControlVisble replace any open editor with a new
            // one built for that template.
            Utils.ControlVisble(_frmMain, "FrmCustomTempForm", (int)((Button)sender).Tag);
        }

        private void btnAdd_Click(object sender, EventArgs e) // 新增模板
        {
            FrmMain _frmMain = (FrmMain)this.ParentForm;
            // 0 stands for a new template; being an argument, it also forces a fresh editor.
            Utils.ControlVisble(_frmMain, "FrmCustomTempForm", 0);
        }

        private void btnSend_Click(object sender, EventArgs e) // 选择发送
        {
            FrmMain _frmMain = (FrmMain)this.ParentForm;
            // An explicit null args array counts as no arguments, so the existing FrmSend is
            // reused and only its content text is replaced.
            HFYMsg.UI.BaseForm frmGet = Utils.ControlVisble(_frmMain, "FrmSend", null);
            ((FrmSend)frmGet).content.Text = ((Button)sender).Tag.ToString();
        }

        private void btnPrev_Click(object sender, EventArgs e) // 上一页
        {
            // Only the custom templates reload; the holiday row stays as it is.
            this.pageIndex--;
            LoadCustomTemps();
        }

        private void btnNext_Click(object sender, EventArgs e) // 下一页
        {
            this.pageIndex++;
            LoadCustomTemps();
        }
        #endregion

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
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label2 = new Label();
            this.btnAdd = new Button();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.btnPrev = new Button();
            this.lblPage = new Label();
            this.btnNext = new Button();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "节日模板：";
            // flowLayoutPanel1
            this.flowLayoutPanel1.Location = new Point(20, 36);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(740, 40);
            this.flowLayoutPanel1.TabIndex = 1;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 92);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "自定义模板：";
            // btnAdd
            this.btnAdd.BackColor = Color.Blue;
            this.btnAdd.FlatStyle = FlatStyle.Popup;
            this.btnAdd.ForeColor = SystemColors.ButtonHighlight;
            this.btnAdd.Location = new Point(110, 85);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(91, 26);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "新增模板";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // flowLayoutPanel2
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Location = new Point(20, 116);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(760, 330);
            this.flowLayoutPanel2.TabIndex = 4;
            // btnPrev
            this.btnPrev.Location = new Point(260, 452);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(75, 24);
            this.btnPrev.TabIndex = 5;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // lblPage
            this.lblPage.Location = new Point(340, 452);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(100, 24);
            this.lblPage.TabIndex = 6;
            this.lblPage.TextAlign = ContentAlignment.MiddleCenter;
            // btnNext
            this.btnNext.Location = new Point(445, 452);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 24);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // FrmTempList
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(800, 490);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label1);
            this.Name = "FrmTempList";
            this.VisibleChanged += new EventHandler(this.FrmTempList_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label2;
        private Button btnAdd;
        private FlowLayoutPanel flowLayoutPanel2;
        private Button btnPrev;
        private Label lblPage;
        private Button btnNext;
    }

    /// <summary>
    /// GetHolidayList 返回的节日
    /// </summary>
    public class HolidayMsg
    {
        /// <summary>
        /// id goes to FrmHolidySend, and title labels the button.
        /// </summary>
        public int id { get; set; }
        public string title { get; set; }
    }
}
