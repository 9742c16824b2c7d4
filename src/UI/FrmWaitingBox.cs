/*
 * Runs a supplied handler on a background thread while the UI stays responsive. It ends in one of
 * three ways: the handler returns or throws, the one-second timer reaches maxWaitTime, or the user
 * cancels. Each path goes through Finish on the UI thread, whose finished flag lets the first one
 * win and ends the custom ShowDialog loop. The worker starts from Load, so it runs only once the
 * box is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace HFYMsg.UI
{
    /// <summary>
    /// 等待框：显示时在子线程里执行传入的方法，方法返回后自动关闭。
    /// Message 为空表示成功；方法抛出异常时为异常信息，超过最长等待秒数时为超时提示。
    /// </summary>
    public class FrmWaitingBox : BaseForm
    {
        private EventHandler method;
        private int maxWaitTime;
        private int waitTime = 0;
        /// <summary>
        /// volatile because the worker thread reads it while the UI thread sets it.
        /// </summary>
        private volatile bool finished = false;

        public string Message { get; private set; }

        public FrmWaitingBox(EventHandler method, int maxWaitTime, string waitMessage, bool cancelEnable, bool timerVisible)
        {
            InitializeComponent();
            this.method = method;
            this.maxWaitTime = maxWaitTime;
            this.Message = string.Empty;
            this.lblMessage.Text = waitMessage;
            this.btnCancel.Visible = cancelEnable;
            this.lblTime.Visible = timerVisible;
        }

        /// <summary>
        /// 显示等待框，直到方法返回、超时或取消。
        /// Mono ignores Close() on any other form while a modal dialog is up, and the method may
        /// close its own form (FrmSendDuan does), so the box waits in a message loop of its own.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            Show(owner);
            while (!finished)
            {
                // Pumps messages so the timer, Cancel and the worker's BeginInvoke get handled;
                // Sleep keeps the loop from spinning at full CPU.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Callers judge the outcome by Message; this class does not assign DialogResult.
            return DialogResult;
        }

        private void FrmWaitingBox_Load(object sender, EventArgs e)
        {
            timer1.Start();
            Thread thread = new Thread(() =>
            {
                try
                {
                    method(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    // An exception arriving after a timeout or cancel leaves the message Finish
                    // already set in place.
                    if (!finished)
                    {
                        Message = ex.Message;
                    }
                }
                // 回到UI线程关闭
                BeginInvoke(new MethodInvoker(() => Finish(Message)));
            });
            // Background, so a handler still running after a timeout or cancel does not keep the
            // process alive at exit.
            thread.IsBackground = true;
            thread.Start();
        }

        private void Finish(string msg)
        {
            // The first caller wins; later calls from the worker, timer or Cancel are ignored.
            if (finished)
            {
                return;
            }
            finished = true;
            timer1.Stop();
            Message = msg;
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Ticks every 1000 ms, so waitTime counts seconds: with maxWaitTime 30, the 30th tick
            // times out even if the handler is still running.
            waitTime++;
            lblTime.Text = "已等待" + waitTime + "秒";
            if (waitTime >= maxWaitTime)
            {
                Finish("等待超时，请稍后再试！");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) // 取消
        {
            Finish("操作已取消！");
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
            this.components = new Container();
            this.lblMessage = new Label();
            this.lblTime = new Label();
            this.btnCancel = new Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // lblMessage
            this.lblMessage.Location = new Point(12, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(216, 20);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // lblTime
            this.lblTime.Location = new Point(12, 46);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(216, 16);
            this.lblTime.TabIndex = 1;
            this.lblTime.TextAlign = ContentAlignment.MiddleCenter;
            // btnCancel
            this.btnCancel.Location = new Point(82, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(76, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // timer1
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // FrmWaitingBox
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(240, 104);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblMessage);
            this.Name = "FrmWaitingBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmWaitingBox_Load);
            this.ResumeLayout(false);
        }

        private Label lblMessage;
        private Label lblTime;
        private Button btnCancel;
        private System.Windows.Forms.Timer timer1;
    }
}
