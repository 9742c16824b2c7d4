/*
 * Modal message box. Callers set Alert, which reads and writes the centered label's text, then
 * call ShowDialog; OK or Enter closes it. Close on a modal dialog only hides it, so one instance
 * created in a Load handler can be shown again for each message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HFYMsg.UI
{
    /// <summary>
    /// 提示框：显示 Alert 的文字，点确定关闭；同一个实例可多次 ShowDialog()
    /// </summary>
    public class FrmAlert : BaseForm
    {
        public string Alert
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }

        public FrmAlert()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e) // 确定
        {
            // Ends the modal ShowDialog call and returns control to the caller.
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
            this.label1 = new Label();
            this.lblMsg = new Label();
            this.btnOk = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // panel1
            this.panel1.BackColor = Color.FromArgb(0, 0, 192);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(300, 32);
            this.panel1.TabIndex = 0;
            // label1
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ButtonHighlight;
            this.label1.Location = new Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "提示";
            // lblMsg
            this.lblMsg.Location = new Point(12, 44);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(276, 48);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            // btnOk
            this.btnOk.BackColor = Color.FromArgb(0, 0, 192);
            this.btnOk.FlatStyle = FlatStyle.Popup;
            this.btnOk.ForeColor = SystemColors.ButtonHighlight;
            this.btnOk.Location = new Point(112, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(76, 28);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // FrmAlert
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(300, 140);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.panel1);
            this.Name = "FrmAlert";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private Label label1;
        private Label lblMsg;
        private Button btnOk;
    }
}
