using System;
using System.Drawing;
using System.Windows.Forms;

namespace A600_4G_01_debugger
{
    public partial class DialogForm : System.Windows.Forms.Form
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
            this.title = new System.Windows.Forms.Label();
            this.stateText = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Location = new System.Drawing.Point(12, 7);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(53, 12);
            this.title.TabIndex = 10;
            this.title.Text = "输入标题";
            // 
            // stateText
            // 
            this.stateText.AutoSize = true;
            this.stateText.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.stateText.Location = new System.Drawing.Point(12, 45);
            this.stateText.MaximumSize = new System.Drawing.Size(430, 28);
            this.stateText.Name = "stateText";
            this.stateText.Size = new System.Drawing.Size(0, 16);
            this.stateText.TabIndex = 11;
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.MistyRose;
            this.btClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btClose.Location = new System.Drawing.Point(424, 2);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(28, 19);
            this.btClose.TabIndex = 13;
            this.btClose.Text = "X";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseEnter += new System.EventHandler(this.btClose_MouseEnter);
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            // 
            // DialogForm
            // 
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(454, 131);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.stateText);
            this.Controls.Add(this.title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.TextBox inputbox;
        private System.Windows.Forms.Button btOK;
        int winPx;
        int winPy;
        int mousePx;
        int mousePy;
        public System.Windows.Forms.Label title;
        public System.Windows.Forms.Label stateText;
        private System.Windows.Forms.Label btClose;
        private string _strTitle = "";
        public string strTitle
        { get { return _strTitle; }
            set {  _strTitle = value;
                update.UpdateText(this.title,_strTitle);
            }
        }
        private string _strInstruction = "";
        public string strInstruction
        {
            get { return _strInstruction; }
            set
            {
                _strInstruction = value;
                update.UpdateText(this.stateText, _strInstruction);
            }
        }
        //单实例存活时间
        public int aliveTime = 0;
        private int aliveTimeCnt = 0;
        //单实例存活检测定时器
        private System.Windows.Forms.Timer aliveTimer = new System.Windows.Forms.Timer();

        //ctrl 访问助手
        UartControl.ControlUpdate update = new UartControl.ControlUpdate();
        //字符串处理
        private App_string strhandle = new App_string();
        public string outText = "";
        //输入框构造
        public DialogForm(int outtime)
        {
            InitializeComponent();
            this.progress = new System.Windows.Forms.ProgressBar();
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(12, 84);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(430, 23);
            this.progress.TabIndex = 12;
            this.Controls.Add(progress);
            aliveTime = outtime;
            aliveTimer.Tick += aliveTimer_tick;
            aliveTimer.Interval = 100;
            aliveTimer.Start();
            this.TopMost = true;
        }
        public DialogForm(String fun, string Instruction,int outtime)
        {
            InitializeComponent();
            aliveTime = outtime;
            //添加时间监视
            aliveTimer.Tick += showTimer_tick;
            aliveTimer.Interval = 100;
            aliveTimer.Start();
            title.Text = fun;
            stateText.MaximumSize = new Size(this.Width - 24, 0);
            stateText.Text = Instruction;
            this.TopMost = true;
        }
        //输入框构造
        public DialogForm(String fun, string Instruction,string defaultinput)
        {
            InitializeComponent();
            title.Text = fun;
            stateText.MaximumSize = new Size(this.Width - 24,0);
            stateText.Text = Instruction;
            inputbox = new TextBox();
            inputbox.Parent = this;
            inputbox.Location = new Point(stateText.Location.X, stateText.Location.Y + stateText.Height + 3);
            inputbox.Width = stateText.MaximumSize.Width;
            inputbox.Text = defaultinput;
            inputbox.Tag = "str";
            inputbox.MouseDoubleClick += (sender, e) =>
            {
                if ((string)inputbox.Tag == "str")
                {
                    inputbox.Text = strhandle.ASCIIStringToHexString(inputbox.Text, false);
                    inputbox.Tag = "hex";
                }
                else
                {
                    inputbox.Text = strhandle.HexStringToASCIIString(inputbox.Text, false);
                    inputbox.Tag = "str";
                }
            };
            btOK = new Button();
            btOK.Parent = this;
            btOK.Text = "确定";
            btOK.Location = new Point(inputbox.Location.X + inputbox.Width/2-20, inputbox.Location.Y + inputbox.Height + 10);
            btOK.Width = 40;
            btOK.Click += btOK_Click;
            this.Height = btOK.Location.Y + btOK.Height + 30;
            this.TopMost = true;
        }
        private void btOK_Click(object sender, EventArgs e)
        {
            outText = inputbox.Text;
            //回调起效
            if(bfclose_cb != null)
            {
                bfclose_cb();
            }
            Close();
        }
        void showTimer_tick(object sender, EventArgs e)
        {
            aliveTimeCnt++;
            if (aliveTimeCnt == aliveTime)
            {
                aliveTimer.Stop();
                this.Visible = false;
            }
        }
        void aliveTimer_tick(object sender, EventArgs e)
        {
            aliveTimeCnt++;
            if (aliveTimeCnt == aliveTime)
            {
                //回调起效
                if (bfclose_cb != null)
                {
                    bfclose_cb();
                }
                Close();
            }
        }
        private void btClose_Click(object sender, EventArgs e)
        {
            //回调起效
            if (bfclose_cb != null)
            {
                bfclose_cb();
            }
            Close();
        }
        private void btClose_MouseEnter(object sender, EventArgs e)
        {
            this.btClose.BackColor = Color.Red;
        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            this.btClose.BackColor = Color.MistyRose;
        }
        private delegate object invokeer();
        public delegate void bfclose_cb_t();
        public bfclose_cb_t bfclose_cb =null;
        public void fmClose()
        {
            bool over = false;
            this.Invoke(new invokeer(() => { this.Close(); over = true; return 1; }));
            while(over==false)
            { }
        }
        bool mouseDown = false;
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {

            mouseDown = true;
            this.winPx = this.Location.X;
            this.winPy = this.Location.Y;
            this.mousePx = Control.MousePosition.X;
            this.mousePy = Control.MousePosition.Y;
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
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
    }
}
