namespace msgSystem
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelToos = new System.Windows.Forms.Panel();
            this.panelFrmBox = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.menuIco7 = new System.Windows.Forms.PictureBox();
            this.menuIco5 = new System.Windows.Forms.PictureBox();
            this.menuIco1 = new System.Windows.Forms.PictureBox();
            this.menuIco4 = new System.Windows.Forms.PictureBox();
            this.menuIco2 = new System.Windows.Forms.PictureBox();
            this.menuIco3 = new System.Windows.Forms.PictureBox();
            this.btnye = new System.Windows.Forms.Button();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.tPanel.SuspendLayout();
            this.panelToos.SuspendLayout();
            this.panelFrmBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 81);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1210, 592);
            this.panel1.TabIndex = 7;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(1208, 590);
            this.webBrowser1.TabIndex = 7;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            // 
            // tPanel
            // 
            this.tPanel.BackColor = System.Drawing.Color.Blue;
            this.tPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tPanel.ColumnCount = 3;
            this.tPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.71823F));
            this.tPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.28177F));
            this.tPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tPanel.Controls.Add(this.picLogo, 0, 0);
            this.tPanel.Controls.Add(this.panelToos, 1, 0);
            this.tPanel.Controls.Add(this.panelFrmBox, 2, 0);
            this.tPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tPanel.Location = new System.Drawing.Point(0, 0);
            this.tPanel.Name = "tPanel";
            this.tPanel.RowCount = 1;
            this.tPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tPanel.Size = new System.Drawing.Size(1210, 81);
            this.tPanel.TabIndex = 1;
            // 
            // panelToos
            // 
            this.panelToos.BackColor = System.Drawing.Color.Transparent;
            this.panelToos.Controls.Add(this.menuIco7);
            this.panelToos.Controls.Add(this.menuIco5);
            this.panelToos.Controls.Add(this.menuIco1);
            this.panelToos.Controls.Add(this.menuIco4);
            this.panelToos.Controls.Add(this.menuIco2);
            this.panelToos.Controls.Add(this.menuIco3);
            this.panelToos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelToos.Location = new System.Drawing.Point(227, 13);
            this.panelToos.Name = "panelToos";
            this.panelToos.Size = new System.Drawing.Size(851, 65);
            this.panelToos.TabIndex = 1;
            // 
            // panelFrmBox
            // 
            this.panelFrmBox.Controls.Add(this.btnye);
            this.panelFrmBox.Controls.Add(this.picClose);
            this.panelFrmBox.Controls.Add(this.picMin);
            this.panelFrmBox.Location = new System.Drawing.Point(1084, 3);
            this.panelFrmBox.Name = "panelFrmBox";
            this.panelFrmBox.Size = new System.Drawing.Size(108, 74);
            this.panelFrmBox.TabIndex = 2;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.White;
            this.picLogo.BackgroundImage = global::msgSystem.Properties.Resources._logo;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picLogo.Location = new System.Drawing.Point(3, 3);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(218, 74);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // menuIco7
            // 
            this.menuIco7.Image = ((System.Drawing.Image)(resources.GetObject("menuIco7.Image")));
            this.menuIco7.InitialImage = null;
            this.menuIco7.Location = new System.Drawing.Point(720, 3);
            this.menuIco7.Name = "menuIco7";
            this.menuIco7.Size = new System.Drawing.Size(137, 50);
            this.menuIco7.TabIndex = 1;
            this.menuIco7.TabStop = false;
            this.menuIco7.Click += new System.EventHandler(this.menuIco7_Click);
            // 
            // menuIco5
            // 
            this.menuIco5.Image = ((System.Drawing.Image)(resources.GetObject("menuIco5.Image")));
            this.menuIco5.InitialImage = null;
            this.menuIco5.Location = new System.Drawing.Point(575, 3);
            this.menuIco5.Name = "menuIco5";
            this.menuIco5.Size = new System.Drawing.Size(137, 50);
            this.menuIco5.TabIndex = 0;
            this.menuIco5.TabStop = false;
            this.menuIco5.Click += new System.EventHandler(this.menuIco5_Click);
            // 
            // menuIco1
            // 
            this.menuIco1.Image = ((System.Drawing.Image)(resources.GetObject("menuIco1.Image")));
            this.menuIco1.InitialImage = null;
            this.menuIco1.Location = new System.Drawing.Point(3, 3);
            this.menuIco1.Name = "menuIco1";
            this.menuIco1.Size = new System.Drawing.Size(137, 50);
            this.menuIco1.TabIndex = 0;
            this.menuIco1.TabStop = false;
            this.menuIco1.Click += new System.EventHandler(this.menuIco1_Click);
            this.menuIco1.MouseLeave += new System.EventHandler(this.menuIco1_MouseLeave);
            // 
            // menuIco4
            // 
            this.menuIco4.Image = ((System.Drawing.Image)(resources.GetObject("menuIco4.Image")));
            this.menuIco4.InitialImage = null;
            this.menuIco4.Location = new System.Drawing.Point(432, 3);
            this.menuIco4.Name = "menuIco4";
            this.menuIco4.Size = new System.Drawing.Size(137, 50);
            this.menuIco4.TabIndex = 0;
            this.menuIco4.TabStop = false;
            this.menuIco4.Click += new System.EventHandler(this.menuIco4_Click);
            // 
            // menuIco2
            // 
            this.menuIco2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.menuIco2.Image = ((System.Drawing.Image)(resources.GetObject("menuIco2.Image")));
            this.menuIco2.InitialImage = null;
            this.menuIco2.Location = new System.Drawing.Point(146, 3);
            this.menuIco2.Name = "menuIco2";
            this.menuIco2.Size = new System.Drawing.Size(137, 50);
            this.menuIco2.TabIndex = 0;
            this.menuIco2.TabStop = false;
            this.menuIco2.Click += new System.EventHandler(this.menuIco2_Click);
            // 
            // menuIco3
            // 
            this.menuIco3.Image = ((System.Drawing.Image)(resources.GetObject("menuIco3.Image")));
            this.menuIco3.InitialImage = null;
            this.menuIco3.Location = new System.Drawing.Point(289, 3);
            this.menuIco3.Name = "menuIco3";
            this.menuIco3.Size = new System.Drawing.Size(137, 50);
            this.menuIco3.TabIndex = 0;
            this.menuIco3.TabStop = false;
            this.menuIco3.Click += new System.EventHandler(this.menuIco3_Click);
            // 
            // btnye
            // 
            this.btnye.BackColor = System.Drawing.Color.Blue;
            this.btnye.BackgroundImage = global::msgSystem.Properties.Resources.zxyea4;
            this.btnye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnye.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnye.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnye.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnye.Location = new System.Drawing.Point(-2, 25);
            this.btnye.Name = "btnye";
            this.btnye.Size = new System.Drawing.Size(107, 31);
            this.btnye.TabIndex = 1;
            this.btnye.Text = "余额:88888条";
            this.btnye.UseVisualStyleBackColor = false;
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::msgSystem.Properties.Resources.btn_close2;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picClose.Location = new System.Drawing.Point(68, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(27, 24);
            this.picClose.TabIndex = 0;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            this.picClose.MouseEnter += new System.EventHandler(this.picClose_MouseEnter);
            this.picClose.MouseLeave += new System.EventHandler(this.picClose_MouseLeave);
            // 
            // picMin
            // 
            this.picMin.BackgroundImage = global::msgSystem.Properties.Resources.btn_min2;
            this.picMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picMin.Location = new System.Drawing.Point(34, 3);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(27, 24);
            this.picMin.TabIndex = 0;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.picMin_Click);
            this.picMin.MouseEnter += new System.EventHandler(this.picMin_MouseEnter);
            this.picMin.MouseLeave += new System.EventHandler(this.picMin_MouseLeave);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1210, 673);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "红枫叶短信平台";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseUp);
            this.panel1.ResumeLayout(false);
            this.tPanel.ResumeLayout(false);
            this.panelToos.ResumeLayout(false);
            this.panelFrmBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuIco3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.PictureBox menuIco1;
        private System.Windows.Forms.PictureBox menuIco5;
        private System.Windows.Forms.PictureBox menuIco4;
        private System.Windows.Forms.PictureBox menuIco3;
        private System.Windows.Forms.PictureBox menuIco2;

        private System.Windows.Forms.TableLayoutPanel tPanel;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel panelToos;
        private System.Windows.Forms.Panel panelFrmBox;
        private System.Windows.Forms.PictureBox picMin;
        private System.Windows.Forms.PictureBox picClose;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.PictureBox menuIco7;
        public System.Windows.Forms.Button btnye;
    }
}
