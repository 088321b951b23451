using System;
using System.Drawing;
using System.Windows.Forms;

namespace A600_4G_01_debugger
{
    public partial class deviceIDForm : System.Windows.Forms.Form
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

        private void label3_Click(object sender, EventArgs e)
        {
            this.txtDeviceId.Parent = null;
            Close();
        }

        private void label3_MouseEnter(object sender, EventArgs e)
        {
            this.OK.BackColor = Color.Red;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            this.OK.BackColor = Color.MistyRose;
        }

        int winPx;
        int winPy;
        int mousePx;
        int mousePy;
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDown = true;
            this.winPx = this.Location.X;
            this.winPy = this.Location.Y;
            this.mousePx = Control.MousePosition.X;
            this.mousePy = Control.MousePosition.Y;
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDown = false;
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                int px = System.Windows.Forms.Control.MousePosition.X;
                int py = System.Windows.Forms.Control.MousePosition.Y;

                this.winPx += px - this.mousePx;
                this.winPy += py - this.mousePy;

                this.Location = new Point(this.winPx, this.winPy);

                this.mousePx = System.Windows.Forms.Control.MousePosition.X;
                this.mousePy = System.Windows.Forms.Control.MousePosition.Y;
            }
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(deviceIDForm));
            this.OK = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OK.BackColor = System.Drawing.Color.MistyRose;
            this.OK.Font = new System.Drawing.Font("Arvo", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OK.Location = new System.Drawing.Point(111, 83);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(68, 22);
            this.OK.TabIndex = 8;
            this.OK.Text = "确定";
            this.OK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OK.Click += new System.EventHandler(this.label3_Click);
            this.OK.MouseEnter += new System.EventHandler(this.label3_MouseEnter);
            this.OK.MouseLeave += new System.EventHandler(this.label3_MouseLeave);
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Location = new System.Drawing.Point(12, 9);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(77, 12);
            this.title.TabIndex = 10;
            this.title.Text = "输入deviceId";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "deviceId:";
            // 
            // deviceIDForm
            // 
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(292, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.title);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "deviceIDForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.TextBox txtDeviceId;
        bool mouseDown = false;
        public System.Windows.Forms.Label OK;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label label1;
        public deviceIDForm(System.Windows.Forms.TextBox textBox)
        {
            InitializeComponent();
            txtDeviceId = textBox;
            txtDeviceId.Parent = this;
            this.txtDeviceId.Name = "txtDeviceId";
            this.txtDeviceId.Location = new System.Drawing.Point(this.label1.Location.X+this.label1.Width+5,this.label1.Location.Y-1);
            this.txtDeviceId.Size = new System.Drawing.Size(196, 21);
            this.txtDeviceId.TabIndex = 11;
            this.txtDeviceId.Text = "";
            this.TopMost=true;
        }
    }
}
