/*
 * A WinForms control that shows the AT commands whose class string contains class_f, one cmdBox
 * per command, and queries, sets or runs them over a serial link through injected send and receive
 * delegates. At_Cmds, cmdboxs, f_show and tf_show are parallel arrays indexed by position in the
 * full command table; entries from other classes keep a null box and every loop skips them first.
 * The constructor builds the boxes, and a 100 ms timer applies later changes to shift and f_show.
 * para_Inq parses a query reply into fields, and the batch methods run it or para_Set on a worker
 * thread behind a DialogForm progress window. The save methods rebuild AT command lines from the
 * box texts, and ParaLoadToBox turns such a line back into box values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using static A600_4G_01_debugger.UartControl;

namespace A600_4G_01_debugger
{
    public partial class AT_Cmd : UserControl
    {
        public delegate int UartTxBytes(byte[] bytes, int cnt);
        public delegate byte[] UartRxBytes(byte[] bytes, int cnt);
        public delegate int UartTxString(string str);
        /// <summary>
        /// Receives text until one of the given end markers or the timeout. Callers only count a
        /// reply as good when it contains the first marker of the matching shouldRsp array.
        /// </summary>
        public delegate string UartRxLine(string[] endflg, int timeout);
        public delegate void endhandle_cb_t(Object sender);
        public endhandle_cb_t endhandle_cb = null;
        /// <summary>
        /// Horizontal margin in pixels: each box sits at x = shift and is 2*shift narrower than the
        /// control, e.g. Width 389 with shift 10 gives boxes 369 wide. A new value takes effect on
        /// the next timer tick because t_shift holds the last value applied.
        /// </summary>
        public int shift = 10;
        private int t_shift = 10;
        /// <summary>
        /// The owner may assign these two controls after construction; the timer attaches their
        /// handlers once when they become non-null, and the two _null flags below record that this
        /// has happened.
        /// </summary>
        public CheckBox chkSelectAll = null;
        public Button btUnSelectAll = null;
        /// <summary>
        /// Counted in defaultInit; it equals the number of non-null cmdboxs entries and sizes the
        /// arrays returned by getClassCmdNames and getClassCmdIntroductions.
        /// </summary>
        public int nuClassCmds = 0;
        /// <summary>
        /// Worker-thread writes to box fields, the progress text and the progress bar all go
        /// through this helper rather than setting control properties directly.
        /// </summary>
        ControlUpdate update = new ControlUpdate();
        private bool chkSelectAll_null = true;
        private bool btunSelectAll_null = true;
        /// <summary>
        /// AllParas_Inq only appends to this text and never clears it, so messages from several
        /// calls pile up until a caller resets it.
        /// </summary>
        public String err_AllParas = "";
        /// <summary>
        /// One AT command definition. funs is tested by substring for "inq", "set" and "exe";
        /// paratype entries the parsers handle are "val", "hex", "str" and "sel"; para[j] lists the
        /// allowed choices of a "sel" parameter. paraNames, paratype and para are read with the
        /// same index j, so they are expected to have the same length. Only element 0 of each
        /// shouldRsp array decides success.
        /// </summary>
        public struct at_cmd_info
        {
            /// <summary>
            /// Called with the parsed parameter strings after a successful query; the shown callers
            /// ignore its return value.
            /// </summary>
            public delegate Object inq_cb_t(string[] sender);
            public string Name;
            public string funs;                 //设置 set，查询 inq，执行 exe
            public string[] paraNames;          //参数名
            public string[][] para;             //a-1  c   a-2 b-1 b-2      d   e-1 e-2 ...
            public string[] paratype;           //val 数值， str 字符串，sel 选择；
            public string class_f;              //所属类别，多个类别就为类别名加空格加逗号再加空格的模式；
            public string Introduction;         //简介
            public string[] shouldRsp_inq;      //正确回复
            public string[] shouldRsp_set;      //正确回复
            public string[] shouldRsp_exe;      //正确回复
            public int outtime_inq;             //超时时间valus
            public int outtime_set;             //超时时间
            public int outtime_exe;             //超时时间
            public string[] defaultPara;        //默认参数
            public inq_cb_t inq_cb;             //inq指令收到回复后的回调函数
            public bool show_f;                 //点击刷新URC列表时，做显示参考，某些系统自生的URC, 则不需显示
            public bool iotcfg_f;               //支持网络配置
            public at_cmd_info(string _Name, string _funs, string[] _paraNames, string[] _paratype, string _class_f,
                string _Introduction, string[] _shouldRsp_inq, string[] _shouldRsp_set, string[] _shouldRsp_exe, int _outtime_inq, 
                int _outtime_set, int _outtime_exe, 
                string[][] _para, string[] _defaultPara, inq_cb_t _inq_cb, bool _show_f, bool _iotcfg_f)
            {
                Name = _Name;
                funs = _funs;
                paraNames = _paraNames;
                para = _para;
                paratype = _paratype;
                class_f = _class_f;
                Introduction = _Introduction;
                shouldRsp_inq = _shouldRsp_inq;
                shouldRsp_set = _shouldRsp_set;
                shouldRsp_exe = _shouldRsp_exe;
                outtime_inq = _outtime_inq;
                outtime_set = _outtime_set;
                outtime_exe = _outtime_exe;
                defaultPara = _defaultPara;
                inq_cb = _inq_cb;
                show_f = _show_f;
                iotcfg_f = _iotcfg_f;
            }
        };
        /// <summary>
        /// Holds the full table, including commands of other classes, so indexes here match
        /// cmdboxs, f_show and tf_show.
        /// </summary>
        at_cmd_info[] At_Cmds;
        cmdBox[] cmdboxs;
        public string class_f;
        /// <summary>
        /// f_show is the visibility that callers request; tf_show is the copy the timer last
        /// applied, so layout reruns only when the two differ.
        /// </summary>
        public bool[] f_show;
        private bool[] tf_show;
        public UartTxBytes txBytes;         //Cmd数据发送函数
        public UartTxString txString;       //Cmd数据发送函数
        public UartRxLine rxLine;           //Cmd数据接收函数
        //本类指令数，及以 at_info 两位序号为键的本类指令
        public int Count { get { return nuClassCmds; } }
        /// <summary>
        /// Keys are the table index formatted with "00", e.g. index 7 gives "07"; that format only
        /// pads to a minimum of two digits, so index 123 gives "123".
        /// </summary>
        public Dictionary<string, Parameter> Parameters = new Dictionary<string, Parameter>();
        /// <summary>
        /// A handle to one command of the owner, giving its checkbox state and a single-command
        /// query without the batch dialog.
        /// </summary>
        public class Parameter
        {
            private AT_Cmd owner;
            private int index;
            public Parameter(AT_Cmd _owner, int _index) { owner = _owner; index = _index; }
            /// <summary>
            /// Reads the box checkbox directly, so it reflects the current UI state.
            /// </summary>
            public bool Checked { get { return owner.cmdboxs[index].select.Checked; } }
            //查询该指令并显示到参数框
            public string Inq()
            {
                // Runs synchronously on the caller's thread and blocks until rxLine returns.
                at_cmd_info cmd = owner.At_Cmds[index];
                string[] rs = owner.para_Inq(cmd, "");
                // para_Inq returns null for a class mismatch, a reply without the success marker,
                // a missing "+Name:" header or an undelimited field, and all of these report the
                // same text here.
                if (rs == null) return "Get timeout!";
                for (int j = 0; j < rs.Length; j++)
                {
                    // A null field is a "sel" value not found in the choice list; fields before it
                    // have already been written to the box when this returns.
                    if (rs[j] == null) return "MSG unknow！";
                    if (cmd.paratype[j] == "sel") owner.update.UpdateText(owner.cmdboxs[index].Cpara[j], rs[j]);
                    else owner.update.UpdateText(owner.cmdboxs[index].Tpara[j], rs[j]);
                }
                if (cmd.inq_cb != null) cmd.inq_cb(rs);
                // Returns the fields joined by commas, e.g. {"1","ab"} gives "1,ab".
                return string.Join(",", rs);
            }
        }

        /// <summary>
        /// InitializeComponent must come first, and class_f must be set before defaultInit because
        /// that method filters the table by it.
        /// </summary>
        public AT_Cmd(at_cmd_info[] cmds, UartTxBytes tb_cb, UartTxString ts_cb, UartRxLine rl_cb, string _class_f)
        {
            InitializeComponent();
            At_Cmds = cmds;
            class_f = _class_f;
            defaultInit();
            txBytes = tb_cb;
            txString = ts_cb;
            rxLine = rl_cb;
            
            // A WinForms timer ticks on the UI thread, so its callback can relayout boxes
            // directly.
            System.Windows.Forms.Timer changed_tmr = new System.Windows.Forms.Timer();
            changed_tmr.Interval = 100;
            changed_tmr.Tick += new System.EventHandler(this.shift_changed_tmr_cb);
            //Mono 不启动窗口句柄创建前（构造时线程还没有消息队列）开始的定时器：句柄创建后再启动
            HandleCreated += (s, e) => changed_tmr.Start();
            // Ties the timer's lifetime to the control.
            Disposed += (s, e) => changed_tmr.Dispose();
        }

        /// <summary>
        /// Stacks the visible in-class boxes top to bottom from y = 5 with a 2-pixel gap, then fits
        /// the control height to the last one. Example: two boxes 40 high land at y = 5 and y = 47,
        /// and Height becomes 47 + 40 + 2 = 89. If no box is visible the height is left unchanged.
        /// </summary>
        private void this_sizeChanged(object sender, EventArgs e)
        {
            Point p;
            int ly = 5, next = -1;
            
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                // Substring match: a command whose class string contains class_f anywhere belongs
                // to this control.
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                    continue;
               if (!f_show[i]) 
                {
                    cmdboxs[i].Visible = false;
                    continue;
                }
                next = i;  
                cmdboxs[i].Visible = true;
                p = new Point(shift, ly);
                cmdboxs[i].Location = p;
                cmdboxs[i].Width = this.Width - shift * 2;
                ly += cmdboxs[i].Height + 2;
            }
            if (next >= 0)
            {
                this.Height = cmdboxs[next].Location.Y + cmdboxs[next].Height + 2;
            }
         }

        /// <summary>
        /// Only checking the box selects everything; unchecking it leaves the boxes as they are,
        /// and clearing is done by btUnSelectAll.
        /// </summary>
        private void chkSelectAll_selectChanged(object sender, EventArgs e)
        {
            if (chkSelectAll.Checked)
            {
                seleteAll();
            }
        }

        /// <summary>
        /// Unchecking any single box clears the select-all checkbox; that fires
        /// chkSelectAll_selectChanged, which does nothing on an uncheck, so the other boxes keep
        /// their state. Checking a box never rechecks select-all.
        /// </summary>
        private void cmdboxs_selectChanged(object sender, EventArgs e)
        {
            //点击cmdbox的checkbox的处理，都会来到这里
            if (!(sender as CheckBox).Checked)
            {
                if (chkSelectAll != null)
                {
                    chkSelectAll.Checked = false;
                }
            }
        }

        /// <summary>
        /// Builds a box for each in-class command, laid out as in this_sizeChanged, and sets every
        /// f_show and tf_show entry to true so all boxes start visible.
        /// </summary>
        private void defaultInit()
        {
            Point p;
            int ly = 5, next = -1;
            cmdboxs = new cmdBox[At_Cmds.Length];
            f_show = new bool[At_Cmds.Length];
            tf_show = new bool[At_Cmds.Length];
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                f_show[i] = true;
                tf_show[i] = true;
                
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                {
                    cmdboxs[i] = null;
                    continue;
                }
                nuClassCmds++;
                // Registered in table order, so the keys are unique and follow the command
                // indexes.
                Parameters.Add(i.ToString("00"), new Parameter(this, i));
                next = i;
                cmdboxs[i] = new cmdBox(At_Cmds[i].Introduction, At_Cmds[i].funs, At_Cmds[i].paraNames, At_Cmds[i].paratype, At_Cmds[i].para);
                // The box is parented before it is positioned and sized, so it is placed within
                // this control.
                cmdboxs[i].Parent = this;
                p = new Point(shift, ly);
                cmdboxs[i].Location = p;
                cmdboxs[i].Width = this.Width - shift * 2;
                // Seeds the box fields from the command's default parameters.
                cmdboxs[i].cmdBoxValueInit(At_Cmds[i].defaultPara);
                cmdboxs[i].select.CheckedChanged += new System.EventHandler(this.cmdboxs_selectChanged);
                
                ly += cmdboxs[i].Height + 2;
            }
            if (next >= 0)
            {
                this.Height = cmdboxs[next].Location.Y + cmdboxs[next].Height + 2;
            }
            // Subscribed only after the initial layout, so the Height assignment above does not
            // run this_sizeChanged.
            this.SizeChanged += new System.EventHandler(this.this_sizeChanged);
        }

        /// <summary>
        /// Runs every 100 ms. A changed shift or any changed f_show entry triggers a relayout, once
        /// for each difference found, and tf_show is updated so the same change is not applied
        /// twice.
        /// </summary>
        private void shift_changed_tmr_cb(object sender, EventArgs e)
        {
            if (shift != t_shift)
            {
                t_shift = shift;
                this_sizeChanged(sender, e);
            }
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                {
                    cmdboxs[i] = null;
                    continue;
                }

                if (tf_show[i] != f_show[i])
                {
                    tf_show[i] = f_show[i];
                    this_sizeChanged(sender, e);
                }
            }
            // Hooks the select-all controls the first time they are seen non-null; the flags
            // prevent adding the handlers again on later ticks.
            if ((chkSelectAll != null) && chkSelectAll_null)
            {
                chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_selectChanged);
                chkSelectAll_null = false;
            }
            if ((btUnSelectAll != null) && btunSelectAll_null)
            {
                btUnSelectAll.Click += new System.EventHandler(this.btUnSelectAll_Click);
                btunSelectAll_null = false;
            }
        }
        //使能 show_f[index] 查询 f_show[index]
        public bool getBoxDefShowState(string name)
        {
            // Searches the whole table regardless of class and returns true when no command has
            // the name.
            bool r = true;
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (name == At_Cmds[i].Name)
                {
                    return At_Cmds[i].show_f;
                }
            }
            return r;
        }
        /// <summary>
        /// Returns the requested visibility of the first command with the name, or true when none
        /// matches.
        /// </summary>
        public bool getBoxNowShowState(string name)
        {
            bool r = true;
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (name == At_Cmds[i].Name)
                {
                    return f_show[i];
                }
            }
            return r;
        }
        /// <summary>
        /// Filled in table order with the in-class commands, so position k matches position k of
        /// getClassCmdIntroductions.
        /// </summary>
        public string[] getClassCmdNames()
        {
            string[] r = new string[nuClassCmds];
            int cnt = 0;
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                    continue;
                r[cnt++] = At_Cmds[i].Name; 
            }
            return r;
        }
        /// <summary>
        /// Looks at the whole table, not only in-class commands.
        /// </summary>
        public bool isCmdInThis(string cmd)
        {
            bool r = false;
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (cmd == At_Cmds[i].Name)
                {
                    return true;
                }
            }
            return r;
        }
        public string[] getClassCmdIntroductions()
        {
            string[] r = new string[nuClassCmds];
            int cnt = 0;
            for(int i=0;i<At_Cmds.Length;i++)
            {
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                    continue;
                r[cnt++] = At_Cmds[i].Introduction; 
            }
            return r;
        }
        /// <summary>
        /// When no command matches, returns a default struct whose Name and arrays are null, so
        /// callers can test Name to detect a miss.
        /// </summary>
        public at_cmd_info cmdSearch(string cmd)
        {
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].Name == cmd)
                {
                    return At_Cmds[i];
                }
            }
            return new at_cmd_info();
        }
        /// <summary>
        /// Unlike getBoxNowShowState, this returns false for an unknown name.
        /// </summary>
        public bool getCmdBoxShowState(string cmd)
        {
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].Name == cmd)
                {
                    return f_show[i];
                }
            }
            return false;
        }
        
        /// <summary>
        /// Changes only the requested state; the box is hidden on the next timer tick. Every entry
        /// with that name is affected.
        /// </summary>
        public void cmdBoxUnShow(string cmd)
        {
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].Name == cmd)
                {
                    f_show[i] = false;
                }
            }
        }
        public void cmdBoxShow(string cmd)
        {
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].Name == cmd)
                {
                    f_show[i] = true;
                }
            }
        }

        private void btUnSelectAll_Click(object sender, EventArgs e)
        {
            unSeleteAll();
        }

        /// <summary>
        /// Skips hidden boxes, so only visible in-class commands are selected.
        /// </summary>
        public void seleteAll()
        {
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                    continue;
                if (!f_show[i])
                    continue;
                cmdboxs[i].select.Checked = true;
            }
        }
        /// <summary>
        /// Each uncheck also runs cmdboxs_selectChanged, which clears the select-all checkbox.
        /// </summary>
        public void unSeleteAll()
        {
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                    continue;
                if (!f_show[i])
                    continue;
                cmdboxs[i].select.Checked = false;
            }
        }
    
        //参数查询
        public string[] para_Inq(at_cmd_info cmd, String atpwd)
        {
            // A field whose type is not handled below stays null, and the parse position is not
            // advanced for it.
            string[] r = new string[cmd.paratype.Length];
            string s= "";
            if (cmd.class_f.IndexOf(class_f) < 0) 
                return null;
            if ((atpwd == null) || (atpwd == ""))
            {
                txString("AT+" + cmd.Name + "=?\r\n");
            }
            else
            {
                txString(atpwd + "AT+" + cmd.Name + "=?\r\n");
            }
            string rs_t = rxLine(cmd.shouldRsp_inq, cmd.outtime_inq);
            // The reply must contain the first expected marker; otherwise the query counts as
            // failed and null is returned.
            if (rs_t.IndexOf(cmd.shouldRsp_inq[0]) < 0)
            {
                return null;
            }
            //取返回的参数部分
            if (rs_t.IndexOf("+" + cmd.Name + ":") >= 0)
            {
                int len_tmp = ("+" + cmd.Name + ":").Length;
                s = rs_t.Substring(rs_t.IndexOf("+" + cmd.Name + ":") + len_tmp);
            }
            else
            {
                return null;
            }
            for (int j = 0; j < cmd.para.Length; j++)
            {
                string s1 = "";
                int next = -1;
                r[j] = null;
                if (cmd.paratype[j] != "str")
                {
                    // The last field never stops at a comma, so commas inside it stay part of its
                    // value up to the terminator.
                    if (s.IndexOf(",") >= 0 && j != cmd.para.Length - 1)
                    {
                        next = s.IndexOf(",");
                        s1 = s.Substring(next + 1);
                    }
                    else
                    {
                        if (s.IndexOf("\r\n\r\nOK\r\n") >= 0)
                        {
                            next = s.IndexOf("\r\n\r\nOK\r\n");
                            s1 = s.Substring(next);
                        }
                    }
                    if (next < 0)
                    {
                        return null;
                    }
                    if (cmd.paratype[j] == "sel")
                    {
                        for (int k = 0; k < cmd.para[j].Length; k++)
                        {
                            // A choice matches when the remaining text starts with it and is
                            // followed by a comma or a line break, so a choice "1" does not match
                            // a field "10". If no choice matches, the field stays null and the
                            // text is not advanced.
                            if (s.IndexOf(cmd.para[j][k]) == 0 &&
                                (s.Substring(cmd.para[j][k].Length)[0] == ',' ||
                                 s.Substring(cmd.para[j][k].Length).IndexOf("\r\n") == 0))
                            {
                                r[j] = cmd.para[j][k];
                                s = s1;
                                break;
                            }
                        }
                    }
                    if ((cmd.paratype[j] == "val") || (cmd.paratype[j] == "hex"))
                    {
                        // next is the delimiter position, so the value is everything before the
                        // comma or the terminator.
                        r[j] = s.Substring(0, next);
                        s = s1;
                    }
                }
                else
                {
                    // next is moved back by one so that Substring(1, next) skips the opening quote
                    // and stops before the closing one: for "\"ab\"\r\n\r\nOK\r\n" the
                    // quote-terminator sits at 3, next becomes 2 and the value is "ab".
                    if (s.IndexOf("\",") >= 0 && j != cmd.para.Length - 1)
                    {
                        next = s.IndexOf("\",");
                        s1 = s.Substring(next + 2);
                        next -= 1;
                    }
                    else
                    {
                        if (s.IndexOf("\"\r\n\r\nOK\r\n") >= 0)
                        {
                            next = s.IndexOf("\"\r\n\r\nOK\r\n");
                            s1 = s.Substring(next + 1);
                            next -= 1;
                        }
                    }
                    if (next < 0)
                    {
                        return null;
                    }
                    r[j] = s.Substring(1, next);
                    s = s1;
                }
            }
            return r;
        }

        /// <summary>
        /// 复选的参数查询
        /// </summary>
        public void showCheckedParas_Inq(String atpwd)
        {
            // The first pass counts the selected, visible, in-class boxes and sums their query
            // timeouts for the progress dialog; the worker repeats the same filter.
            int timeout = 0, index;
            string err = "";
            int cnt = 0;
            int tcnt = 0;
            for (index = 0; index < At_Cmds.Length; index++)
            {
                if (At_Cmds[index].class_f.IndexOf(class_f) < 0)
                    continue;
                if (!cmdboxs[index].select.Checked)
                    continue;
                if (!cmdboxs[index].Visible)
                    continue;
                cnt++;
                timeout += At_Cmds[index].outtime_inq;
            }
            DialogForm stateform = new DialogForm(timeout);
            stateform.title.Text = "参数查询进度";
            stateform.progress.Value = 0;
            Thread th = new Thread(delegate()
            {
                while (!stateform.IsHandleCreated) ;
                for (int i = 0; i < At_Cmds.Length; i++)
                {
                    if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                        continue;
                    if (!cmdboxs[i].select.Checked)
                        continue;
                    if (!cmdboxs[i].Visible)
                        continue;
                    update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 中...");
                    string[] rs = para_Inq(At_Cmds[i], atpwd);
                    if (rs == null)
                    {
                        // A failed query leaves the progress unchanged, so the bar only reaches
                        // 100 when every query succeeds.
                        err += At_Cmds[i].Introduction + " 查询失败；\r\n";
                    }
                    else
                    {
                        for (int j = 0; j < At_Cmds[i].paratype.Length; j++)
                        {
                            // An empty field is reported but still written to its box.
                            if (rs[j] == "")
                            {
                                update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 失败！");
                                err += At_Cmds[i].Name + "的第" + (j + 1).ToString() + "个参数查询为空；\r\n";
                            }
                            if (cmdboxs[i].paratype[j] == "sel")
                            {
                                update.UpdateText(cmdboxs[i].Cpara[j], rs[j]);
                            }
                            else
                            {
                                // Values with a line break switch on the vertical scroll bar of
                                // their text box.
                                if (rs[j].IndexOf("\r\n") >= 0)
                                {
                                    update.scrollBarEn(cmdboxs[i].Tpara[j], ScrollBars.Vertical);
                                }
                                update.UpdateText(cmdboxs[i].Tpara[j], rs[j]);
                            }
                        }
                        if (At_Cmds[i].inq_cb != null)
                        {
                            At_Cmds[i].inq_cb(rs);
                        }
                        update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 成功！");
                        tcnt++;
                        // Percentage of successes, e.g. with 3 selected: 33, 66, 100. This is only
                        // reached after a success, so cnt is at least 1 here.
                        update.ProgressUpdate(stateform.progress, (tcnt * 100 / cnt));
                    }
                }
                // Leaves the final status readable briefly before the form is closed.
                Thread.Sleep(500);
                update.FormClose(stateform);
            });
            // Runs when the dialog is closing; a bar still at 0 means nothing succeeded, which is
            // recorded as no response before the worker is stopped.
            stateform.bfclose_cb = delegate()
            {
                if (stateform.progress.Value == 0)
                {
                    err += "无响应\r\n";
                }
                th.Abort();
                Thread.Sleep(100);
            };
            // A background thread does not keep the process alive on exit.
            th.IsBackground = true;
            th.Start();
            // Blocks the UI thread until the form closes, so err is complete when the message box
            // below shows it.
            stateform.ShowDialog();
            if (err != "")
            {
                err += "如有疑问可以查看串口接收日志！";
                if (System.Windows.Forms.MessageBox.Show(err, "查询提示") == DialogResult.OK)
                {

                }
            }
        }

        /// <summary>
        /// Runs on the caller's thread with the caller's progress form, querying every in-class
        /// command whose funs contains "inq", whether or not it is checked or visible. tcnt and cnt
        /// carry the caller's progress totals and the updated tcnt is returned, so progress can
        /// continue across several controls: tcnt 2 and cnt 10 with one success shows 30.
        /// </summary>
        public int AllParas_Inq(DialogForm stateform ,int tcnt, int cnt, String atpwd)
        {
                //再次读取更新所有的参数
                int i;
                for (i = 0; i < At_Cmds.Length; i++)
                {
                    if (At_Cmds[i].class_f.IndexOf(class_f) < 0) 
                        continue;
                    if (At_Cmds[i].funs.IndexOf("inq") < 0)
                        continue;
                    update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 中...");
                    string[] rs = para_Inq(At_Cmds[i], atpwd);
                    if (rs == null)
                    {
                        update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 失败！");
                        err_AllParas += At_Cmds[i].Introduction + " 查询失败；\r\n";
                    }
                    else
                    {
                        for (int j = 0; j < At_Cmds[i].paratype.Length; j++)
                        {
                            if (rs[j] == "")
                            {
                                err_AllParas += At_Cmds[i].Name + "的第" + (j + 1).ToString() + "个参数查询为空；\r\n";
                            }
                            if (cmdboxs[i].paratype[j] == "sel")
                            {
                                update.UpdateText(cmdboxs[i].Cpara[j], rs[j]);
                            }
                            else
                            {
                                if (rs[j].IndexOf("\r\n") >= 0)
                                {
                                    update.scrollBarEn(cmdboxs[i].Tpara[j], ScrollBars.Vertical);
                                }
                                update.UpdateText(cmdboxs[i].Tpara[j], rs[j]);
                            }
                        }
                        if (At_Cmds[i].inq_cb != null)
                        {
                            At_Cmds[i].inq_cb(rs);
                        }
                        update.UpdateText(stateform.stateText, "查询 " + At_Cmds[i].Name + " 成功！");
                        tcnt++;
                        update.ProgressUpdate(stateform.progress, (tcnt * 100 / cnt));
                    }
                }
            return tcnt;
        }
        //参数设置
        public bool para_Set(at_cmd_info cmd, string[] paras, String atpwd)
        {
            string sendmsgs = "AT+" + cmd.Name + "=";
            if ((atpwd == null) || (atpwd == "")) 
	        {
                sendmsgs = "AT+" + cmd.Name + "=";
	        }
            else
            {
                sendmsgs = atpwd + "AT+" + cmd.Name + "=";
            }
            for (int j = 0; j < cmd.paratype.Length; j++)
            {
                if (cmd.paratype[j] == "str")
                {
                    sendmsgs += "\""+paras[j]+"\"";
                }
                else
                {
                    sendmsgs += paras[j];
                }
                if (j == cmd.paratype.Length - 1)
                {
                    sendmsgs += "\r\n";
                }
                else
                {
                    sendmsgs += ",";
                }
            }

            txString(sendmsgs);
            string rs = rxLine(cmd.shouldRsp_set, cmd.outtime_set);
            // Success means the reply contains the first expected set marker.
            if (rs.IndexOf(cmd.shouldRsp_set[0]) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 复选的参数设置
        /// </summary>
        public void showCheckedParas_Set(string atpwd)
        {
            // Box texts are read here on the UI thread before the worker starts, so the worker
            // never reads control Text. Entries of parasStr stay null for commands that are not
            // selected.
            int timeout = 0,index;
            string err = "";
            int cnt = 0;
            int tcnt = 0;
            string[][] parasStr = new string[At_Cmds.Length][];

            for (index = 0; index < At_Cmds.Length; index++)
            {
                if (At_Cmds[index].class_f.IndexOf(class_f) < 0)
                    continue;
                if (!cmdboxs[index].select.Checked)
                    continue;
                if (!cmdboxs[index].Visible)
                    continue;
                parasStr[index] = new string[At_Cmds[index].paraNames.Length];

                for (int j = 0; j < At_Cmds[index].paraNames.Length; j++)
                {
                    if (At_Cmds[index].paratype[j] == "sel")
                    {
                        parasStr[index][j] = cmdboxs[index].Cpara[j].Text;
                    }
                    else
                    {
                        parasStr[index][j] = cmdboxs[index].Tpara[j].Text;
                    }
                }

                cnt++;
                timeout += At_Cmds[index].outtime_set;
            }
            DialogForm stateform = new DialogForm(timeout);
            stateform.title.Text = "参数查询进度";
            stateform.progress.Value = 0;
            Thread th = new Thread(delegate()
            {
                while (!stateform.IsHandleCreated) ;

                for (int i = 0; i < At_Cmds.Length; i++)
                {
                    if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                        continue;
                    if (!cmdboxs[i].select.Checked)
                        continue;
                    if (!cmdboxs[i].Visible)
                        continue;
                    // Selected commands without "set" in funs are skipped here although the first
                    // pass counted them in cnt.
                    if (At_Cmds[i].funs.IndexOf("set") < 0)
                        continue;
                    update.UpdateText(stateform.stateText, "设置 " + At_Cmds[i].Name + " 中...");
                    bool rs = para_Set(At_Cmds[i], parasStr[i], atpwd);
                    if (!rs)
                    {
                        update.UpdateText(stateform.stateText, "设置 " + At_Cmds[i].Name + " 失败！");
                        err += At_Cmds[i].Introduction + " 设置失败；\r\n";
                    }
                    else
                    {
                        update.UpdateText(stateform.stateText, "设置 " + At_Cmds[i].Name + " 成功！");
                        tcnt++;
                        update.ProgressUpdate(stateform.progress, (tcnt * 100 / cnt));
                    }
                }
                // Keeps the final status visible for a second before closing the form.
                Thread.Sleep(1000);
                update.FormClose(stateform);
            });
            // Same closing rule as in showCheckedParas_Inq: no success at all is reported as no
            // response, and the worker is stopped.
            stateform.bfclose_cb = delegate()
            {
                if (stateform.progress.Value == 0)
                {
                    err += "无响应\r\n";
                }
                th.Abort();
                Thread.Sleep(100);
            };
            th.Start();
            stateform.ShowDialog();
                if (err != "")
                {
                    err += "如有疑问可以查看串口接收日志！";
                    if (System.Windows.Forms.MessageBox.Show(err, "设置失败提示") == DialogResult.OK)
                    {

                    }
                }
        }
        //参数执行
        public bool cmd_Exe(at_cmd_info cmd)
        {
            String sendmsgs = "AT+" + cmd.Name + "\r\n";

            if (cmd.funs.IndexOf("exe") < 0)
                return false;
            txString(sendmsgs);
            string rs = rxLine(cmd.shouldRsp_exe, cmd.outtime_exe);
            if (rs.IndexOf(cmd.shouldRsp_exe[0]) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 复选的命令执行
        /// </summary>
        public void showCheckedParas_Exe()
        {
            string err = "";
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                    continue;
                if (!cmdboxs[i].select.Checked)
                    continue;
                if (!cmdboxs[i].Visible)
                    continue;
                if (cmdboxs[i].funs.IndexOf("exe") < 0)
                    continue;
                bool rs = cmd_Exe(At_Cmds[i]);
                if (!rs)
                {
                    err += At_Cmds[i].Introduction + " 执行失败；\r\n";
                }
                else
                {
                }
            }
            if (err != "")
            {
                err += "如有疑问可以查看串口接收日志！";
                if (System.Windows.Forms.MessageBox.Show(err, "执行失败提示") == DialogResult.OK)
                {

                }
            }
        }

        /// <summary>
        /// 保存全部为AT指令，带换行
        /// </summary>
        public String AllParasSave()
        {
            String sendmsgs = "";

            for (int index = 0; index < At_Cmds.Length; index++)
            {
                if (At_Cmds[index].class_f.IndexOf(class_f) < 0)
                    continue;
                if (At_Cmds[index].funs.IndexOf("set") < 0)
                    continue;
                sendmsgs += "AT+" + At_Cmds[index].Name + "=";
                for (int j = 0; j < At_Cmds[index].paraNames.Length; j++)
                {
                    if (At_Cmds[index].paratype[j] == "sel")
                    {
                        sendmsgs += cmdboxs[index].Cpara[j].Text;
                    }
                    else
                    {
                        if (At_Cmds[index].paratype[j] == "str")
                        {
                            sendmsgs += "\"" + cmdboxs[index].Tpara[j].Text + "\"";
                        }
                        else
                        {
                            sendmsgs += cmdboxs[index].Tpara[j].Text;
                        }
                    }
                    if (j == At_Cmds[index].paraNames.Length - 1)
                    {
                        sendmsgs += "\r\n";
                    }
                    else
                    {
                        sendmsgs += ",";
                    }
                }
            }
            return sendmsgs;
        }
        /// <summary>
        /// 保存全部为AT指令
        /// </summary>
        public List<String> AllParasSaveNet()
        {
            List<String> sendmsgsArry = new List<String>();
            string sendmsgs;
            for (int index = 0; index < At_Cmds.Length; index++)
            {
                if (At_Cmds[index].class_f.IndexOf(class_f) < 0)
                    continue;
                if (At_Cmds[index].funs.IndexOf("set") < 0)
                    continue;
                if (!At_Cmds[index].iotcfg_f)
                {
                    System.Windows.Forms.MessageBox.Show(At_Cmds[index].Introduction + " " + At_Cmds[index].Name + " 不支持网络配置！");
                    continue;
                }
                sendmsgs = "AT+" + At_Cmds[index].Name + "=";
                for (int j = 0; j < At_Cmds[index].paraNames.Length; j++)
                {
                    if (At_Cmds[index].paratype[j] == "sel")
                    {
                        sendmsgs += cmdboxs[index].Cpara[j].Text;
                    }
                    else
                    {
                        if (At_Cmds[index].paratype[j] == "str")
                        {
                            sendmsgs += "\""+cmdboxs[index].Tpara[j].Text+"\"";
                        }
                        else
                        {
                            sendmsgs += cmdboxs[index].Tpara[j].Text;
                        }
                    }
                    if (j == At_Cmds[index].paraNames.Length - 1)
                    {
                        sendmsgs += "\r\n";
                    }
                    else
                    {
                        sendmsgs += ",";
                    }
                }
                sendmsgsArry.Add(sendmsgs);
            }
            return sendmsgsArry;
        }
        
        /// <summary>
        /// 保存全部为AT指令，带换行
        /// </summary>
        public String AllCheckedParasSave()
        {
            String sendmsgs = "";

            for (int index = 0; index < At_Cmds.Length; index++)
            {
                if (At_Cmds[index].class_f.IndexOf(class_f) < 0)
                    continue;
                if (!cmdboxs[index].select.Checked)
                    continue;
                if (At_Cmds[index].funs.IndexOf("set") < 0)
                    continue;
                if (!f_show[index])
                    continue;

                sendmsgs += "AT+" + At_Cmds[index].Name + "=";
                for (int j = 0; j < At_Cmds[index].paraNames.Length; j++)
                {
                    if (At_Cmds[index].paratype[j] == "sel")
                    {
                        sendmsgs += cmdboxs[index].Cpara[j].Text;
                    }
                    else
                    {
                        if (At_Cmds[index].paratype[j] == "str")
                        {
                            sendmsgs += "\"" + cmdboxs[index].Tpara[j].Text + "\"";
                        }
                        else
                        {
                            sendmsgs += cmdboxs[index].Tpara[j].Text;
                        }
                    }
                    if (j == At_Cmds[index].paraNames.Length - 1)
                    {
                        sendmsgs += "\r\n";
                    }
                    else
                    {
                        sendmsgs += ",";
                    }
                }
            }
            return sendmsgs;
        }
        /// <summary>
        /// 保存全部为AT指令
        /// </summary>
        public List<String> AllCheckedParasSaveNet()
        {
            List<String> sendmsgsArry = new List<String>();
            string sendmsgs;
            for (int index = 0; index < At_Cmds.Length; index++)
            {
                if (At_Cmds[index].class_f.IndexOf(class_f) < 0)
                    continue;
                if (!cmdboxs[index].select.Checked)
                    continue;
                if (At_Cmds[index].funs.IndexOf("set") < 0)
                    continue;
                if (!At_Cmds[index].iotcfg_f)
                {
                    System.Windows.Forms.MessageBox.Show(At_Cmds[index].Introduction + " " + At_Cmds[index].Name + " 不支持网络配置！");
                    continue;
                }
                if (!f_show[index])
                    continue;
                sendmsgs = "AT+" + At_Cmds[index].Name + "=";
                for (int j = 0; j < At_Cmds[index].paraNames.Length; j++)
                {
                    if (At_Cmds[index].paratype[j] == "sel")
                    {
                        sendmsgs += cmdboxs[index].Cpara[j].Text;
                    }
                    else
                    {
                        if (At_Cmds[index].paratype[j] == "str")
                        {
                            sendmsgs += "\"" + cmdboxs[index].Tpara[j].Text + "\"";
                        }
                        else
                        {
                            sendmsgs += cmdboxs[index].Tpara[j].Text;
                        }
                    }
                    if (j == At_Cmds[index].paraNames.Length - 1)
                    {
                        sendmsgs += "\r\n";
                    }
                    else
                    {
                        sendmsgs += ",";
                    }
                }
                sendmsgsArry.Add(sendmsgs);
            }
            return sendmsgsArry;
        }          

        /// <summary>
        /// 加载一条AT指令初始化搜索到的COMMAND参数，一行
        /// </summary>
        public string ParaLoadToBox(string cmdstr)
        {
            string s;
            string r = "ERR";
            if (cmdstr.IndexOf("AT+") != 0) 
            {
                return "formetERR";
            }
            for (int i = 0; i < At_Cmds.Length; i++)
            {
                if (At_Cmds[i].class_f.IndexOf(class_f) < 0)
                    continue;
                // The "=" in the prefix keeps a command named X from matching a line for XY.
                if (cmdstr.IndexOf("AT+" + At_Cmds[i].Name + "=") == 0)
                {
                    int len_tmp = ("AT+" + At_Cmds[i].Name + "=").Length;
                    s = cmdstr.Substring(cmdstr.IndexOf("AT+" + At_Cmds[i].Name + "=") + len_tmp);
                }
                else
                {
                    continue;
                }
                string[] rs = new string[At_Cmds[i].paratype.Length];
                // Appending "\r\nOK\r\n" to a line that ends in "\r\n" forms the "\r\n\r\nOK\r\n"
                // terminator that the field parser expects, e.g. "1,\"ab\"\r\n" becomes
                // "1,\"ab\"\r\n\r\nOK\r\n" and parses to {"1","ab"}.
                string s3 = s + "\r\nOK\r\n";
                for (int j = 0; j < At_Cmds[i].para.Length; j++)
                {
                    string s1 = "";
                    int next = -1;
                    rs[j] = null;
                    if (At_Cmds[i].paratype[j] != "str")
                    {
                        if (s3.IndexOf(",") >= 0 && j != At_Cmds[i].para.Length - 1)
                        {
                            next = s3.IndexOf(",");
                            s1 = s3.Substring(next + 1);
                        }
                        else
                        {
                            if (s3.IndexOf("\r\n\r\nOK\r\n") >= 0)
                            {
                                next = s3.IndexOf("\r\n\r\nOK\r\n");
                                s1 = s3.Substring(next);
                            }
                        }
                        if (next < 0)
                        {
                            return null;
                        }
                        if (At_Cmds[i].paratype[j] == "sel")
                        {
                            for (int k = 0; k < At_Cmds[i].para[j].Length; k++)
                            {
                                // Unlike para_Inq, a "sel" field must equal one of the choices
                                // exactly; without a match the field stays null and the text is
                                // not advanced.
                                if (s3.Substring(0, next) == At_Cmds[i].para[j][k])
                                {
                                    rs[j] = At_Cmds[i].para[j][k];
                                    s3 = s1;
                                    break;
                                }
                            }
                        }
                        if ((At_Cmds[i].paratype[j] == "val") || (At_Cmds[i].paratype[j] == "hex"))
                        {
                            rs[j] = s3.Substring(0, next);
                            s3 = s1;
                        }
                    }
                    else
                    {
                        if (s3.IndexOf("\",") >= 0 && j != At_Cmds[i].para.Length - 1)
                        {
                            next = s3.IndexOf("\",");
                            s1 = s3.Substring(next + 2);
                            next -= 1;
                        }
                        else
                        {
                            if (s3.IndexOf("\"\r\n\r\nOK\r\n") >= 0)
                            {
                                next = s3.IndexOf("\"\r\n\r\nOK\r\n");
                                s1 = s3.Substring(next + 1);
                                next -= 1;
                            }
                        }
                        if (next < 0)
                        {
                            return null;
                        }
                        // Same quote handling as in para_Inq: next was moved back by one so the
                        // value lies between the quotes.
                        rs[j] = s3.Substring(1, next);
                        s3 = s1;
                    }
                }

                // Results are written through the update helper, the same way as a query result,
                // enabling scroll bars for values with line breaks.
                for (int j = 0; j < At_Cmds[i].paratype.Length; j++)
                {
                    if (cmdboxs[i].paratype[j] == "sel")
                    {
                        update.UpdateText(cmdboxs[i].Cpara[j], rs[j]);
                    }
                    else
                    {
                        if (rs[j].IndexOf("\r\n") >= 0)
                        {
                            update.scrollBarEn(cmdboxs[i].Tpara[j], ScrollBars.Vertical);
                        }
                        update.UpdateText(cmdboxs[i].Tpara[j], rs[j]);
                    }
                }
                r = "OK";
            }
            return r;
        }
    }
}
