/*
 * Sends one test SMS to the number typed by the user. The button opens FrmWaitingBox with a
 * callback that reads the phone box through GetTextCallBack, sends a GET request to the test
 * endpoint and parses the JSON reply. It then shows the result on the UI thread and closes this
 * dialog on success. Once the wait box returns, its Message is shown if it holds text.
 */
using HFYMsg.UI;
using msgSystem.comm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace msgSystem
{
    public class FrmSendDuan : BaseForm
    {
        /// <summary>
        /// Created on each Load, so the button handler depends on Load having run.
        /// </summary>
        private FrmAlert msgBox;

        public FrmSendDuan()
        {
            InitializeComponent();
        }

        private void FrmSendDuan_Load(object sender, EventArgs e)
        {
            msgBox = new FrmAlert();
        }

        private void btnty_Click(object sender, EventArgs e) // 立即体验
        {
            // 1.发送测试短信
            FrmWaitingBox waitForm = new FrmWaitingBox((obj, args) =>
            {
                // The callback may run off the UI thread, so the box is read through the
                // marshalling helper rather than directly.
                string tel = GetTextCallBack();
                string queryUrl = "http://msg.sms.example/SendTest.ashx?mobile=" + tel;
                string reponse = Utils.HttpGet(queryUrl);
                var dict = Utils.JSON_Dic(reponse);
                // Any reply other than status "1" is treated as a failure, and its "msg" is shown
                // as is; the dictionary indexer throws if either key is missing from the reply.
                // The alert was made on the UI thread, so it is shown there too.
                if (dict["status"] != "1")
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        msgBox.Alert = dict["msg"];
                        msgBox.ShowDialog();
                    }));
                }
                else
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        msgBox.Alert = "106短信已发送至您的手机！";
                        msgBox.ShowDialog();
                    }));
                    // The check lets Close run correctly whichever thread the callback is on.
                    // Success closes the dialog only after the user has dismissed the alert,
                    // because Invoke waits for it.
                    if (InvokeRequired)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            Close();
                        }));
                    }
                    else
                    {
                        Close();
                    }
                }
            }, 10, "Plase Wait...", false, false);
            waitForm.ShowDialog(this);
            // The wait box is closed by now; a non-empty Message adds a second alert, while an
            // empty one adds nothing.
            var errMsg = waitForm.Message;
            if (!string.IsNullOrEmpty(errMsg))
            {
                msgBox.Alert = errMsg;
                msgBox.ShowDialog();
            }
        }

        private string GetTextCallBack()
        {
            if (this.txtphone.InvokeRequired)
            {
                // 子线程
                string inputTxt = string.Empty;
                // Invoke blocks until the delegate has run on the UI thread, so inputTxt is set
                // before it is returned.
                this.txtphone.Invoke(new MethodInvoker(() =>
                {
                    inputTxt = this.txtphone.Text;
                }));
                return inputTxt;
            }
            else
            {
                // UI线程
                return this.txtphone.Text;
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The picture in the top bar acts as the dialog's close button.
            Close();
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
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.txtphone = new TextBox();
            this.label2 = new Label();
            this.btnty = new Button();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // panel1
            this.panel1.BackColor = Color.FromArgb(0, 0, 192);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(326, 42);
            this.panel1.TabIndex = 2;
            // pictureBox1
            this.pictureBox1.BackgroundImage = Properties.Resources.btn_close2;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox1.Dock = DockStyle.Right;
            this.pictureBox1.Location = new Point(287, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(39, 42);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.ForeColor = SystemColors.ButtonHighlight;
            this.label1.Location = new Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "体验：106短信";
            // txtphone
            this.txtphone.Location = new Point(137, 29);
            this.txtphone.Name = "txtphone";
            this.txtphone.Size = new Size(112, 21);
            this.txtphone.TabIndex = 5;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(69, 33);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "手机号码：";
            // btnty
            this.btnty.BackColor = Color.FromArgb(0, 0, 192);
            this.btnty.FlatStyle = FlatStyle.Popup;
            this.btnty.ForeColor = SystemColors.ButtonHighlight;
            this.btnty.Location = new Point(112, 75);
            this.btnty.Name = "btnty";
            this.btnty.Size = new Size(88, 32);
            this.btnty.TabIndex = 9;
            this.btnty.Text = "立即体验";
            this.btnty.UseVisualStyleBackColor = false;
            this.btnty.Click += new EventHandler(this.btnty_Click);
            // panel2
            this.panel2.BackColor = SystemColors.Control;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnty);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtphone);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(326, 132);
            this.panel2.TabIndex = 10;
            // FrmSendDuan
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(326, 174);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSendDuan";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmSendDuan_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private PictureBox pictureBox1;
        private Label label1;
        private TextBox txtphone;
        private Label label2;
        private Button btnty;
        private Panel panel2;
    }
}
