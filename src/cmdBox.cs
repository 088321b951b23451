/*
 * Builds a user control for one command: a checkbox caption, then one row per parameter, each row
 * a panel with a label on the left and an input on the right. The type string for each row picks
 * the input: a drop-down list for "sel", or a text box for "val", "str" and "hex". Every
 * constructor only stores the caption, fun string, names, types and option arrays, then
 * ControlInit creates all rows once and sets the control's height to fit them. this_sizeChanged
 * later moves and resizes the same rows when the width changes. cmdBoxValueInit fills the created
 * inputs, and hex rows convert their text through App_string on double-click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace A600_4G_01_debugger
{
    public partial class cmdBox : System.Windows.Forms.UserControl
    {
        public string Introduction;
        public string funs;
        /// <summary>
        /// Drives the row count; paratype must have at least as many entries, and para must have
        /// one wherever a row is "sel".
        /// </summary>
        public string[] paraNames ;
        /// <summary>
        /// Option lists indexed by row position, read only for "sel" rows, so a non-select row
        /// still takes a slot to keep later lists aligned.
        /// </summary>
        public string[] []para;
        /// <summary>
        /// Per-row input kind; any value other than the four handled ones yields a row with a label
        /// and no input.
        /// </summary>
        public string [] paratype;
        Label[]Lpara;
        Panel[]Ppara;
        /// <summary>
        /// Same length as paraNames; an entry stays null for rows that got a drop-down, just as
        /// Cpara stays null for text rows.
        /// </summary>
        public TextBox[] Tpara;
        public ComboBox[] Cpara;
        /// <summary>
        /// Public, so callers can read whether this command is ticked; its text is the
        /// introduction.
        /// </summary>
        public CheckBox select = new CheckBox();
        App_string strhandle = new App_string();
        /// <summary>
        /// Background of the control and of un-hovered rows; Ppara_MouseEnter derives the hover
        /// colour from it.
        /// </summary>
        private Color colorLeave = Color.LightSkyBlue;
        //构造函数
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[][] paraIdx)
        {
            // Must run before ControlInit, because the row widths are derived from this.Width,
            // which the designer sets to 379.
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = paraIdx;
            paraNames = Names;
            paratype = paraType;
            // Must come last, since it reads every field assigned above.
            ControlInit();
        }
        public cmdBox(string introduction,string fun, string[] Names,string[] paraType,string[] paraIdx1)
        {
            InitializeComponent();
            Introduction = introduction;
            funs= fun;
            // With a single option array, only row 0 can be "sel"; a "sel" row further down would
            // index past para.
            para = new string[][] {paraIdx1 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1,paraIdx2 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3,string[] paraIdx4)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3,paraIdx4 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6,paraIdx7 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8, string[] paraIdx9)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8,paraIdx9 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8, string[] paraIdx9, string[] paraIdx10)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8, paraIdx9, paraIdx10 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6,string[] paraIdx7, string[] paraIdx8, string[] paraIdx9, string[] paraIdx10,string[] paraIdx11)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8, paraIdx9, paraIdx10,paraIdx11 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        public cmdBox(string introduction, string fun, string[] Names, string[] paraType, string[] paraIdx1, string[] paraIdx2, string[] paraIdx3, string[] paraIdx4, string[] paraIdx5, string[] paraIdx6, string[] paraIdx7, string[] paraIdx8, string[] paraIdx9, string[] paraIdx10, string[] paraIdx11,string[] paraIdx12)
        {
            InitializeComponent();
            Introduction = introduction;
            funs = fun;
            para = new string[][] { paraIdx1, paraIdx2, paraIdx3, paraIdx4, paraIdx5, paraIdx6, paraIdx7, paraIdx8, paraIdx9, paraIdx10, paraIdx11,paraIdx12 };
            paraNames = Names;
            paratype = paraType;
            ControlInit();
        }
        //主窗体尺寸更改
        private void this_sizeChanged(object sender, EventArgs e)
        {
            int ctlx = 0;
            int ctly = 0;
            // The caption's width limit is refreshed, and the control's height is recomputed below
            // as ControlInit computes it, since captions and labels may wrap onto more lines.
            select.MaximumSize = new Size(this.Width - 10, 0);
            ctlx = select.Location.X + 15;
            ctly = select.Location.Y + select.Height + 5;
            // Repeats ControlInit's layout formula. Panels are not anchored, so this handler is
            // what keeps them matched to the control's width.
            for (int i = 0; i < paraNames.Length; i++)
            {
                Ppara[i].Location = new Point(ctlx, ctly);
                Ppara[i].Width = this.Width - 40;
                // Capping the auto-sized label makes long names wrap instead of running under the
                // input. At width 379 the panel is 339, the label cap 148, and the input sits at x
                // 169 with width 154.
                Lpara[i].MaximumSize = new Size(Ppara[i].Width / 2 - 21, 0);
                Lpara[i].Location = new System.Drawing.Point(0, 4);
                // Advancing by the same amount as the panel height stacks rows without gaps; the
                // first row starts 5 px below the caption and 20 px from the left.
                ctly += Lpara[i].Height + 12;
                Ppara[i].Height = Lpara[i].Height + 12;
                if(paratype[i]=="sel")
                {
                    Cpara[i].Location = new Point(Ppara[i].Width / 2, 0);
                    Cpara[i].Width = Ppara[i].Width / 2 - 15;
                }
                if (paratype[i] == "val" || paratype[i] == "str" || paratype[i] == "hex")
                {
                    Tpara[i].Location = new Point(Ppara[i].Width / 2, 0);
                    Tpara[i].Width = Ppara[i].Width / 2 - 15;
                }
            }
            this.Height = ctly;   //caption + rows + 10, as in ControlInit
        }
        //控件模板创建
        private void ControlInit()
        {
            // Any row index missing from paratype, or from para for a "sel" row, throws
            // IndexOutOfRangeException in the loop below.
            int rowCount = paraNames.Length;
            int ctlx = 0;
            int ctly = 0;
            int contrlHeightSum = 0;
            // Panels are given no colour of their own, so they show this ambient background until
            // a hover handler sets one.
            this.BackColor = colorLeave;
            select.Parent = this;
            select.AutoSize = true;
            select.MaximumSize = new Size(this.Width - 10, 0);
            select.Location = new Point(5, 5);
            select.Text = Introduction;
            // Height starts from the caption and each row adds its own. A caption 16 high plus
            // three rows of 24 gives 16 + 72 + 10 = 98.
            contrlHeightSum = select.Height;
            ctlx = select.Location.X + 15;
            ctly = select.Location.Y + select.Height + 5;
            Lpara = new Label[rowCount];
            Tpara = new TextBox[rowCount];
            Cpara = new ComboBox[rowCount];
            Ppara = new Panel[rowCount];
            for (int i = 0; i < rowCount; i++)
            {
                Ppara[i] = new Panel();
                Ppara[i].Parent = this;
                Ppara[i].Location = new Point(ctlx, ctly);
                Ppara[i].Width = this.Width - 40;
                Lpara[i] = new Label();
                Lpara[i].Parent = Ppara[i];
                Lpara[i].AutoSize = true;
                Lpara[i].MaximumSize = new Size(Ppara[i].Width / 2 - 21, 0);
                Lpara[i].Text = paraNames[i];
                Lpara[i].Location = new System.Drawing.Point(0, 4);
                // Label and inputs anchor left and right inside their panel, so they stretch
                // whenever this_sizeChanged widens the panel.
                Lpara[i].Anchor = ((System.Windows.Forms.AnchorStyles)
                    (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                ctly += Lpara[i].Height + 12;
                Ppara[i].Height = Lpara[i].Height + 12;
                Ppara[i].MouseEnter += Ppara_MouseEnter;
                Ppara[i].MouseLeave += Ppara_MouseLeave;
                if (paratype[i] == "sel")
                {
                    Cpara[i] = new ComboBox();
                    Cpara[i].Parent = Ppara[i];
                    // DropDownList stops free typing, so a user's choice is always one of the
                    // entries of para[i].
                    Cpara[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    Cpara[i].FlatStyle = FlatStyle.Flat;
                    Cpara[i].Anchor = ((System.Windows.Forms.AnchorStyles)
                        (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                    Cpara[i].Location = new Point(Ppara[i].Width / 2, 0);
                    Cpara[i].Width = Ppara[i].Width / 2 - 15;
                    // Items are added in array order, so the list shows the options exactly as the
                    // caller ordered them.
                    for (int j = 0;j< para[i].Length; j++)
                    {
                        Cpara[i].Items.Add(para[i][j]);
                    }
                 }
                if (paratype[i] == "val" || paratype[i] == "str"||paratype[i]=="hex")
                {
                    Tpara[i] = new TextBox();
                    Tpara[i].Parent = Ppara[i];
                    Tpara[i].Anchor = ((System.Windows.Forms.AnchorStyles)
                        (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
                    Tpara[i].Location = new Point(Ppara[i].Width / 2, 0);
                    Tpara[i].Width = Ppara[i].Width / 2 - 15;
                }
                // Hex rows passed the previous check too, so Tpara[i] already exists here. The
                // handler asks the user which way to convert rather than reading this Tag.
                if(paratype[i]=="hex")
                {
                    Tpara[i].Tag = "str";
                    Tpara[i].MouseDoubleClick += hexStrConvert_cb;
                }
                contrlHeightSum += Ppara[i].Height;
            }
            // The handler is subscribed only after this assignment, so setting the height here
            // does not re-run the layout.
            this.Height = contrlHeightSum + 10;
            this.SizeChanged += this_sizeChanged;
        }
        private void hexStrConvert_cb(object sender, MouseEventArgs e)
        {
            // Only text boxes of hex rows subscribe to this handler, so the cast always succeeds.
            TextBox tbox = sender as TextBox;
            DialogResult dr = MessageBox.Show("注意！\r\n\r\n当前将执行以下操作：\r\n" +
            "1、点击“是”按钮，将输入的文本转换为HEX模式的数据。\r\n" +
            "2、点击“否”按钮，将当前视为HEX数据，转换为ASCII字符串，如果此文本不符合HEX规范，不作任何转换。\r\n"+
            "3、点击“取消”按钮，不作任何转换。","格式转换提示",MessageBoxButtons.YesNoCancel);
            // Yes converts unconditionally; No converts only if DetectHex accepts the text; Cancel
            // or closing the box leaves it unchanged.
            if (dr== DialogResult.Yes)
            {
                tbox.Text = strhandle.ASCIIStringToHexString(tbox.Text,false);
            }
            if (dr == DialogResult.No)
            {
                if (strhandle.DetectHex(tbox.Text, false) == true)
                {
                    tbox.Text = strhandle.HexStringToASCIIString(tbox.Text, false);
                }
            }
        }
        private void Ppara_MouseLeave(object sender, EventArgs e)
        {
            Panel pnl = sender as Panel;
            // Restores the exact base colour, undoing the brightening done on enter.
            pnl.BackColor = colorLeave;
        }
        private void Ppara_MouseEnter(object sender, EventArgs e)
        {
            Panel pnl = sender as Panel;
            // Each channel is raised by 10 and clamped at 255, so LightSkyBlue (135, 206, 250)
            // becomes (145, 216, 255).
            int r = colorLeave.R + 10 > 255 ? 255 : colorLeave.R + 10;
            int g = colorLeave.G + 10 > 255 ? 255 : colorLeave.G + 10;
            int b = colorLeave.B + 10 > 255 ? 255 : colorLeave.B + 10;
            pnl.BackColor = Color.FromArgb(r,g,b);
        }
        //创建命令控件后执行初始化
        public void cmdBoxValueInit(string[] val)
        {
            // Loops over val, not the rows. A shorter array leaves later rows as they are, and a
            // longer one overruns paratype.
            for(int i=0;i<val.Length;i++)
            {
                if (paratype[i] == "sel")
                {
                    // For a drop-down list this selects the matching item rather than typing free
                    // text.
                    Cpara[i].Text = val[i];
                }
                if (paratype[i] == "val" || paratype[i] == "str" || paratype[i] == "hex")
                {
                    // Hex rows receive the value exactly as given; no conversion is applied.
                    Tpara[i].Text = val[i];
                }
            }
        }
    }
}
