/*
 * Event handlers for the main window: dragging the window, showing parameter lists, querying and
 * setting the parameters of the selected tab, and saving or loading them as files. Query and set
 * paths either run on worker threads that send AT commands and parse the replies, or hand the work
 * to the AT_Cmd box found on the current tab. Files use the system default code page: a text block
 * of AT lines, optionally followed by a binary LoRa block after AT+LORAPARA=. The same layout is
 * written on close and read back on load through lastSeletedParamsfile. A small ini file holds the
 * hex frame that switches the device into configuration mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;
using System.Linq;
using A700_SSL_01_debugger;
using static A700_SSL_01_debugger.loraA39C_T400A30S1a;

namespace A600_4G_01_debugger
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Pauses the UI thread for one second, then restores the parameters saved when the window
        /// was last closed.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Thread.Sleep(1000);
            atfileLoadToboxes(lastSeletedParamsfile);
        }
        /// <summary>
        /// Drag support: mouse down stores the window position and the cursor position, which
        /// Form1_MouseMove uses as its starting point.
        /// </summary>
        private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //记录鼠标按下
            mouseDown = true;
            //记录窗体位置
            winPx = this.Location.X;
            winPy = this.Location.Y;
            //记录鼠标按下时光标位置
            mousePx = System.Windows.Forms.Control.MousePosition.X;
            mousePy = System.Windows.Forms.Control.MousePosition.Y;
        }
        private void Form1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //鼠标弹起
            mouseDown = false;
        }
        private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //鼠标移动
            if (mouseDown)
            {
                int dx = System.Windows.Forms.Control.MousePosition.X;
                int dy = System.Windows.Forms.Control.MousePosition.Y;
                // Adds the cursor's change to the window position, then re-bases the stored cursor
                // below, so each move applies only the step since the previous move. Example: with
                // the window at x 100 and the cursor moving from 500 to 510, the window goes to
                // 110.
                winPx = winPx + (dx - mousePx);
                winPy = winPy + (dy - mousePy);
                Location = new Point(winPx, winPy);
                mousePx = System.Windows.Forms.Control.MousePosition.X;
                mousePy = System.Windows.Forms.Control.MousePosition.Y;
            }
        }
        /// <summary>
        /// Each parameter-list button is matched by its Name to one AT_Cmd box; paraShowform is
        /// made visible and given that box and the clicked button. Any other sender or name does
        /// nothing.
        /// </summary>
        private void btParaShow_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            if (b == null) return;
            switch (b.Name)
            {
                case "btUTParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxUT, b);
                    break;
                case "btUARTParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxUART, b);
                    break;
                case "btETHParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxETH, b);
                    break;
                case "btMQTTParaShow":
                    paraShowform.Visible = true;
                    paraShowform.paraList(g_cmdBoxMQTT, b);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads network settings in six independent steps, each in its own try, so a failed step
        /// adds a line to msg while the rest still run. All failures are reported together at the
        /// end. A step counts as failed when parsing throws, as it does on the empty reply from a
        /// closed port.
        /// </summary>
        private void netpara_inqin()
        {
            string msg = "";
            try
            {
                uartTxString("AT+NETLOCIP=?\r\n");
                string ss = uartRxLine(new string[] { "OK\r\n" }, 2000);
                // The live settings come back as lines tagged ip:, mask:, gw: and dns:, each ended
                // by CRLF; the offsets 3, 5, 3 and 4 are the lengths of those tags.
                string ip = ss.Substring(ss.IndexOf("ip:") + 3);
                ip = ip.Substring(0, ip.IndexOf("\r\n"));
                string MSK = ss.Substring(ss.IndexOf("mask:") + 5);
                MSK = MSK.Substring(0, MSK.IndexOf("\r\n"));
                string GW = ss.Substring(ss.IndexOf("gw:") + 3);
                GW = GW.Substring(0, GW.IndexOf("\r\n"));
                string DNS = ss.Substring(ss.IndexOf("dns:") + 4);
                DNS = DNS.Substring(0, DNS.IndexOf("\r\n"));
                update.UpdateText(labellocip, ip);
                update.UpdateText(labelmsk, MSK);
                update.UpdateText(labelgw, GW);
                update.UpdateText(labeldns, DNS);
            }
            catch { msg += "本地IP读取失败\r\n"; }
            try
            {
                uartTxString("AT+NETSTATICIP=?\r\n");
                string ss = uartRxLine(new string[] { "OK\r\n" }, 2000);
                // 12 is the length of "NETSTATICIP:". The value after it holds four
                // comma-separated parts, one per label. Example: "NETSTATICIP:a,b,c,d\r\n" puts a,
                // b, c and d into the four labels.
                ss = ss.Substring(ss.IndexOf("NETSTATICIP:") + 12);
                ss = ss.Substring(0, ss.IndexOf("\r\n"));
                string[] ipstr = new string[4];
                ipstr[0] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[1] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[2] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[3] = ss;
                update.UpdateText(labelstaticip0, ipstr[0]);
                update.UpdateText(labelstaticip1, ipstr[1]);
                update.UpdateText(labelstaticip2, ipstr[2]);
                update.UpdateText(labelstaticip3, ipstr[3]);
                
            }
            catch { msg += "本地IP读取失败\r\n"; }

            try
            {
                uartTxString("AT+NETSTATICMSK=?\r\n");
                string ss = uartRxLine(new string[] { "OK\r\n" }, 2000);
                // 13 is the length of "NETSTATICMSK:"; the same four-part split follows.
                ss = ss.Substring(ss.IndexOf("NETSTATICMSK:") + 13);
                ss = ss.Substring(0, ss.IndexOf("\r\n"));
                string[] ipstr = new string[4];
                ipstr[0] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[1] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[2] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[3] = ss;
                update.UpdateText(labelstaticmsk0, ipstr[0]);
                update.UpdateText(labelstaticmsk1, ipstr[1]);
                update.UpdateText(labelstaticmsk2, ipstr[2]);
                update.UpdateText(labelstaticmsk3, ipstr[3]);

            }
            catch { msg += "本地子网掩码读取失败\r\n"; }
            try
            {
                uartTxString("AT+NETSTATICGW=?\r\n");
                string ss = uartRxLine(new string[] { "OK\r\n" }, 2000);
                // 12 is the length of "NETSTATICGW:".
                ss = ss.Substring(ss.IndexOf("NETSTATICGW:") + 12);
                ss = ss.Substring(0, ss.IndexOf("\r\n"));
                string[] ipstr = new string[4];
                ipstr[0] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[1] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[2] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[3] = ss;
                update.UpdateText(labelstaticgw0, ipstr[0]);
                update.UpdateText(labelstaticgw1, ipstr[1]);
                update.UpdateText(labelstaticgw2, ipstr[2]);
                update.UpdateText(labelstaticgw3, ipstr[3]);
            }
            catch { msg += "本地网关地址读取失败\r\n"; }

            try
            {
                uartTxString("AT+NETSTATICDNS=?\r\n");
                string ss = uartRxLine(new string[] { "OK\r\n" }, 2000);
                // 13 is the length of "NETSTATICDNS:"; these four parts go to text boxes rather
                // than labels.
                ss = ss.Substring(ss.IndexOf("NETSTATICDNS:") + 13);
                ss = ss.Substring(0, ss.IndexOf("\r\n"));
                string[] ipstr = new string[4];
                ipstr[0] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[1] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[2] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[3] = ss;
                update.UpdateText(textDns0, ipstr[0]);
                update.UpdateText(textDns1, ipstr[1]);
                update.UpdateText(textDns2, ipstr[2]);
                update.UpdateText(textDns3, ipstr[3]);
            }
            catch { msg += "DNS地址读取失败\r\n"; }

            try
            {
                uartTxString("AT+MAC=?\r\n");
                string ss = uartRxLine(new string[] { "OK\r\n" }, 2000);
                // The MAC reply carries six comma-separated parts after the four-character "MAC:"
                // tag. A reply with fewer commas makes Substring throw, and the step is reported
                // as failed.
                ss = ss.Substring(ss.IndexOf("MAC:") + 4);
                ss = ss.Substring(0, ss.IndexOf("\r\n"));
                string[] ipstr = new string[6];
                ipstr[0] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[1] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[2] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[3] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[4] = ss.Substring(0, ss.IndexOf(",")); ss = ss.Substring(ss.IndexOf(",") + 1);
                ipstr[5] = ss;
                update.UpdateText(labelmac0, ipstr[0]);
                update.UpdateText(labelmac1, ipstr[1]);
                update.UpdateText(labelmac2, ipstr[2]);
                update.UpdateText(labelmac3, ipstr[3]);
                update.UpdateText(labelmac4, ipstr[4]);
                update.UpdateText(labelmac5, ipstr[5]);
            }
            catch { msg += "本地MAC读取失败\r\n"; }
            // This MessageBox is shown from the worker thread that netpara_inq starts.
            if (msg != "")
            {
                MessageBox.Show(msg);
            }
        }
        /// <summary>
        /// Runs the query on a new thread so the serial waits, up to 2 s per step, do not block the
        /// UI.
        /// </summary>
        private void netpara_inq()
        {
            Thread th = new Thread(new ThreadStart(()=> { netpara_inqin(); }));
            th.Start();
        }
        /// <summary>
        /// Dispatches on the selected tab's caption. The network, LoRa and formula tabs use
        /// dedicated worker threads; any other tab queries the AT_Cmd box placed inside one of its
        /// panels. A closed port only triggers a notice, and the handler continues once it is
        /// dismissed.
        /// </summary>
        private void btSearchParas_Click(object sender, EventArgs e)
        {
            TabPage curTab = tabParaBoxes.SelectedTab;
            AT_Cmd curBox = null;
            if (!uart.port.IsOpen)
            {
                messagebox_show("串口将被直接打开，请留意端口号或端口参数！");
            }
            switch (curTab.Text)
            {
                case "网络":
                    netpara_inq();
                    break;
                case "LORA":
                    Thread th_lora1 = new Thread(new ThreadStart(()=> 
                    {
                        // A zero in wkMode[1] is taken as a failed read. p_lora then keeps its
                        // previous value, and only successful reads replace it.
                        lora_Params tmp = lora.loadAllParams();
                        if (tmp.wkMode[1] == 0)messagebox_show("LORA参数查询失败！");
                        else p_lora = tmp;                        
                    }));
                    th_lora1.Start();
                    break;
                case "公式":
                    Thread th_formula = new Thread(new ThreadStart(() =>
                    {
                        // Each inquiry handler runs on the UI thread through Invoke, and only for
                        // sections whose checkbox is checked. The 700 ms pauses space the three
                        // inquiries apart on the port.
                        checkUart1Formula.Invoke(new Action(() => { if (checkUart1Formula.Checked) btUart1DtJsonFmtInq_Click(null, null); }));
                        Thread.Sleep(700);
                        checkUart2Formula.Invoke(new Action(() => { if(checkUart2Formula.Checked) btUart2DtJsonFmtInq_Click(null, null); }));
                        Thread.Sleep(700);
                        checkLoraFormula.Invoke(new Action(() => { if(checkLoraFormula.Checked) btLoraDtJsonFmtInq_Click(null, null); }));
                    }));
                    th_formula.Start();
                    break;
                default:
                    // If several panels hold an AT_Cmd, the last one found is used.
                    foreach (Control obj in curTab.Controls)
                    {
                        if (obj is Panel)
                        {
                            Panel p = obj as Panel;
                            foreach (Control con in p.Controls)
                            {
                                if (con is AT_Cmd)
                                {
                                    curBox = con as AT_Cmd;
                                }
                            }
                        }
                    }
                    if (curBox != null)
                    {
                        // The form is disabled while the box's inquiry runs synchronously on the
                        // UI thread, which blocks input until it returns.
                        this.Enabled = false;
                        curBox.showCheckedParas_Inq("");
                        this.Enabled = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// Builds "AT+&lt;cmd&gt;=p0,p1,...\r\n", with commas only between parameters. Example:
        /// cmd_pack("MAC", {"02","00"}) gives "AT+MAC=02,00\r\n", and an empty array gives
        /// "AT+MAC=\r\n".
        /// </summary>
        private string cmd_pack(string cmd, string[] p)
        {
            cmd = "AT+" + cmd + "=";
            for (int i = 0; i < p.Length; i++)
            {
                cmd += p[i];
                if (i != (p.Length - 1))
                {
                    cmd += ",";
                }
            }
            cmd += "\r\n";
            return cmd;
        }
        /// <summary>
        /// On a worker thread, writes static IP, mask, gateway, DNS and MAC in that order. Each is
        /// one cmd_pack command, followed by a wait of up to 2 s for "OK\r\n". A failed step is
        /// noted and the next one still runs; one message at the end lists the failures or reports
        /// success. Values are taken from the Text of the labels and text boxes.
        /// </summary>
        private void netpara_set()
        {
            Thread th = new Thread(new ThreadStart(() =>
            {
                string msg = "";
                string ss = "NETSTATICIP";
                string[] para = new string[4];                
                para[0] = labelstaticip0.Text;
                para[1] = labelstaticip1.Text;
                para[2] = labelstaticip2.Text;
                para[3] = labelstaticip3.Text;
                uartTxString(cmd_pack(ss, para));
                // para is reused as the end-marker array once the command string has been built.
                para = new string[1];
                para[0] = "OK\r\n";
                string rec1 = uartRxLine(para, 2000);
                if (rec1.IndexOf("OK\r\n") < 0)
                {
                    msg += "静态IP设置失败\r\n";
                }

                ss = "NETSTATICMSK";
                para = new string[4];
                para[0] = labelstaticmsk0.Text;
                para[1] = labelstaticmsk1.Text;
                para[2] = labelstaticmsk2.Text;
                para[3] = labelstaticmsk3.Text;
                uartTxString(cmd_pack(ss, para));
                para = new string[1];
                para[0] = "OK\r\n";
                rec1 = uartRxLine(para, 2000);
                if (rec1.IndexOf("OK\r\n") < 0)
                {
                    msg += "静态子网掩码设置失败\r\n";
                }

                ss = "NETSTATICGW";
                para = new string[4];
                para[0] = labelstaticgw0.Text;
                para[1] = labelstaticgw1.Text;
                para[2] = labelstaticgw2.Text;
                para[3] = labelstaticgw3.Text;
                uartTxString(cmd_pack(ss, para));
                para = new string[1];
                para[0] = "OK\r\n";
                rec1 = uartRxLine(para, 2000);
                if (rec1.IndexOf("OK\r\n") < 0)
                {
                    msg += "静态网关地址设置失败\r\n";
                }

                ss = "NETSTATICDNS";
                para = new string[4];
                para[0] = textDns0.Text;
                para[1] = textDns1.Text;
                para[2] = textDns2.Text;
                para[3] = textDns3.Text;
                uartTxString(cmd_pack(ss, para));
                para = new string[1];
                para[0] = "OK\r\n";
                rec1 = uartRxLine(para, 2000);
                if (rec1.IndexOf("OK\r\n") < 0)
                {
                    msg += "DNS地址设置失败\r\n";
                }

                //"AT+MAC=02,00,00,23,53,21\r"
                ss = "MAC";
                para = new string[6];
                para[0] = labelmac0.Text;
                para[1] = labelmac1.Text;
                para[2] = labelmac2.Text;
                para[3] = labelmac3.Text;
                para[4] = labelmac4.Text;
                para[5] = labelmac5.Text;
                uartTxString(cmd_pack(ss, para));
                para = new string[1];
                para[0] = "OK\r\n";
                rec1 = uartRxLine(para, 2000);
                if (rec1.IndexOf("OK\r\n") < 0)
                {
                    msg += "MAC地址设置失败\r\n";
                }
                if (msg != "")
                {
                    messagebox_show(msg);
                }
                else
                {
                    messagebox_show("参数保存成功！");
                }
            }));
            th.Start();
            
        }

        /// <summary>
        /// Mirror of btSearchParas_Click for writing, with the same tab dispatch and the same
        /// closed-port notice.
        /// </summary>
        private void btSetParas_Click(object sender, EventArgs e)
        {
            TabPage curTab = tabParaBoxes.SelectedTab;
            AT_Cmd curBox = null;
            if (!uart.port.IsOpen)
            {
                messagebox_show("串口将被直接打开，请留意端口号或端口参数！");
            }
            switch (curTab.Text)
            {
                case "网络":
                    netpara_set();
                    break;
                case "LORA":
                    Thread th_lora = new Thread(new ThreadStart(() =>
                    {                        
                        // The LoRa write sends p_lora, which holds whatever the last successful
                        // read or file load left there.
                        if (lora.saveAllParams(p_lora))
                        {
                            MessageBox.Show("lora参数设置成功!");                            
                        }
                        else
                        {
                            MessageBox.Show("lora参数设置失败!");
                        } }));
                    th_lora.Start();
                    break;
                case "公式":
                    Thread th_formula = new Thread(new ThreadStart(() =>
                    {
                        checkUart1Formula.Invoke(new Action(() => { if (checkUart1Formula.Checked) btUart1DtJsonFmtSet_Click(null, null); }));
                        // Set handlers are spaced 2 s apart, longer than the 700 ms used between
                        // inquiries.
                        Thread.Sleep(2000);
                        checkUart2Formula.Invoke(new Action(() => { if (checkUart2Formula.Checked) btUart2DtJsonFmtSet_Click(null, null); }));
                        Thread.Sleep(2000);
                        checkLoraFormula.Invoke(new Action(() => { if (checkLoraFormula.Checked) btLoraDtJsonFmtSet_Click(null, null); }));
                    }));
                    th_formula.Start();
                    break;
                default:
                    foreach (Control obj in curTab.Controls)
                    {
                        if (obj is Panel)
                        {
                            Panel p = obj as Panel;
                            foreach (Control con in p.Controls)
                            {
                                if (con is AT_Cmd)
                                {
                                    curBox = con as AT_Cmd;
                                }
                            }
                        }
                    }
                    if (curBox != null)
                    {
                        this.Enabled = false;
                        curBox.showCheckedParas_Set("");
                        this.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Blocks the calling thread until the box is dismissed; the dialog result is not passed
        /// back.
        /// </summary>
        public void messagebox_show(string show)
        {
            if (MessageBox.Show(show) == System.Windows.Forms.DialogResult.OK)
            {
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Queries every checked parameter in at_info order on a worker thread while a modal
        /// progress dialog is shown. Index i is mapped to a box by cumulative counts in the order
        /// UT, UART, ETH, MQTT. The lookup key is i written with at least two digits, so each box's
        /// Parameters are keyed by the global index. Example: with 5 UT entries, i = 6 goes to the
        /// UART box and looks up "06". Indexes past the four boxes' total are skipped.
        /// </summary>
        private void LoadAllParasTripItem_Click(object sender, EventArgs e)
        {
            if (!uart.port.IsOpen)
            {
                messagebox_show("串口将被直接打开，请留意端口号或端口参数！");
            }
            int i = 0;
            int total_cnt = at_info.Length;
            DialogForm stateform = new DialogForm(total_cnt * 400);
            string err = "";
            Thread th = null;
            th = new Thread(new ThreadStart(()=>
            {
                string addstr = "";
                for (i = 0; i < total_cnt; i++)
                {
                    // Closing the dialog sets bfclose. It is checked before and after each query,
                    // so a cancel stops the loop at the next boundary; bfclose_cb below also kills
                    // the thread directly.
                    if (stateform.bfclose)
                    {
                        App.AppThreadKill(ref th);
                        return;
                    }
                    // Indexes below 10 get a leading zero, so 3 becomes "03".
                    if (i < 10) addstr = "0" + (i).ToString();
                    else addstr = (i).ToString();
                    stateform.UpdateProgress((float)i / total_cnt * 100.0f, "正在导入" + at_info[i].Introduction + "参数");
                    if (i < g_cmdBoxUT.Count)
                    {
                        if (g_cmdBoxUT.Parameters[addstr].Checked)
                        {
                            string rsp = g_cmdBoxUT.Parameters[addstr].Inq();
                            // Only these two reply strings count as failures. The names of failed
                            // entries are collected in err and shown together at the end.
                            if ((rsp == "Get timeout!") || (rsp == "MSG unknow！"))
                            {
                                err += "get " + at_info[i].Name + " failed!\r\n";
                            }
                        }
                    }
                    else if (i < (g_cmdBoxUART.Count + g_cmdBoxUT.Count))
                    {
                        if (g_cmdBoxUART.Parameters[addstr].Checked)
                        {
                            string rsp = g_cmdBoxUART.Parameters[addstr].Inq();
                            if ((rsp == "Get timeout!") || (rsp == "MSG unknow！"))
                            {
                                err += "get " + at_info[i].Name + " failed!\r\n";
                            }
                        }
                    }
                    else if (i < (g_cmdBoxETH.Count + g_cmdBoxUT.Count + g_cmdBoxUART.Count))
                    {
                        if (g_cmdBoxETH.Parameters[addstr].Checked)
                        {
                            string rsp = g_cmdBoxETH.Parameters[addstr].Inq();
                            if ((rsp == "Get timeout!") || (rsp == "MSG unknow！"))
                            {
                                err += "get " + at_info[i].Name + " failed!\r\n";
                            }
                        }
                    }
                    else if (i < (g_cmdBoxMQTT.Count + g_cmdBoxUT.Count + g_cmdBoxUART.Count +g_cmdBoxETH.Count))
                    {
                        if (g_cmdBoxMQTT.Parameters[addstr].Checked)
                        {
                            string rsp = g_cmdBoxMQTT.Parameters[addstr].Inq();
                            if ((rsp == "Get timeout!") || (rsp == "MSG unknow！"))
                            {
                                err += "get " + at_info[i].Name + " failed!\r\n";
                            }
                        }
                    }
                    if (stateform.bfclose)
                    {
                        App.AppThreadKill(ref th);
                        return;
                    }
                    Thread.Sleep(10);
                    
                }
                // Setting bfclose marks the run as finished; the messages are shown only when the
                // user did not cancel.
                if (stateform.bfclose == false)
                {
                    stateform.bfclose = true;
                    if (err.Length != 0) messagebox_show(err);
                    messagebox_show("参数导入成功!");
                }
            }));
            stateform.bfclose_cb = new DialogForm.bfclose_cb_t(
            () =>
            {
                if (th != null)
                {
                    App.AppThreadKill(ref th);
                }
            });
            th.Start();
             
            // ShowDialog blocks the UI thread until the dialog closes, while the worker reports
            // progress into it.
            stateform.ShowDialog();
        }
        /// <summary>
        /// Saves every parameter of all four boxes plus the formula settings as AT text, then
        /// appends the binary LoRa block from saveParaAsFile. This is the layout atfileLoadToboxes
        /// reads back.
        /// </summary>
        private void SaveAllParasAsFileTripItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();//实例化窗口，提供保存文件
            string towrite = "";
            towrite += g_cmdBoxUT.AllParasSave();
            towrite += g_cmdBoxUART.AllParasSave();
            towrite += g_cmdBoxETH.AllParasSave();
            towrite += g_cmdBoxMQTT.AllParasSave();
            towrite += loadFormulaParaAsAt();
            saveFileDialog1.FileName = "All_ATcmds.at";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The old file is deleted first because FileMode.OpenOrCreate does not truncate;
                // otherwise a shorter new file would keep the old file's tail.
                if (File.Exists(saveFileDialog1.FileName)) File.Delete(saveFileDialog1.FileName);
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.OpenOrCreate);
                byte[] paraflle = lora.saveParaAsFile(p_lora);
                fs.Write(System.Text.Encoding.Default.GetBytes(towrite), 0, System.Text.Encoding.Default.GetByteCount(towrite));   //字节数，非字符数（模板可含中文）
                fs.Write(paraflle, 0, paraflle.Length);
                fs.Close();
                fs.Dispose();
            }
        }
        /// <summary>
        /// Saves checked parameters only, and unlike the full save it appends no LoRa block.
        /// </summary>
        private void SaveAllCheckedAsFileTripItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();//实例化窗口，提供保存文件
            string towrite = "";
            towrite += g_cmdBoxUT.AllCheckedParasSave();
            towrite += g_cmdBoxUART.AllCheckedParasSave();
            towrite += g_cmdBoxETH.AllCheckedParasSave();
            towrite += g_cmdBoxMQTT.AllCheckedParasSave();
            towrite += loadFormulaParaAsAt();
            saveFileDialog1.FileName = "Selected_ATcmds.at";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(saveFileDialog1.FileName)) File.Delete(saveFileDialog1.FileName);
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.OpenOrCreate);
                fs.Write(System.Text.Encoding.Default.GetBytes(towrite), 0, System.Text.Encoding.Default.GetByteCount(towrite));   //字节数，非字符数（模板可含中文）
                fs.Close();
                fs.Dispose();
            }
        }

        /// <summary>
        /// Loads an AT file into the boxes. A missing, empty or non-AT file leaves only default
        /// LoRa parameters. If AT+LORAPARA= is present, 51 bytes after it are parsed as the LoRa
        /// block and the text is cut there, so the binary part is never split into commands. Each
        /// remaining command is offered to the UT, UART, ETH and MQTT boxes in turn. The first "OK"
        /// moves on to the next command, "formetERR" aborts the whole load, and a command no box
        /// takes goes to loadAtToformulaBox.
        /// </summary>
        private void atfileLoadToboxes(string fileName)
        {
            string allstr = "";
            if (File.Exists(fileName) == false)
            {
                p_lora = new lora_Params(false);
            }
            else
            {
                FileStream fs = new FileStream(fileName, FileMode.Open);
                if (fs.Length == 0)
                {
                    fs.Close();
                    fs.Dispose();
                    messagebox_show("文件为空！");
                    p_lora = new lora_Params(false);
                }
                else
                {
                    byte[] filearry = new byte[fs.Length];
                    fs.Read(filearry, 0, filearry.Length);
                    fs.Close();
                    fs.Dispose();
                    allstr = System.Text.Encoding.Default.GetString(filearry);
                    if (allstr.IndexOf("AT") != 0)
                    {
                        messagebox_show("文件格式错误！");
                        p_lora = new lora_Params(false);
                        return;
                    }
                    if (allstr.IndexOf("AT+LORAPARA=") >= 0)
                    {
                        // The marker is found in the decoded string, but its position must be used
                        // in the raw bytes. The text before it is therefore re-encoded to count
                        // bytes, because characters and bytes differ when that text holds Chinese.
                        // The marker itself is ASCII, so its character length equals its byte
                        // length.
                        int tmp_index = System.Text.Encoding.Default.GetByteCount(allstr.Substring(0, allstr.IndexOf("AT+LORAPARA="))) + ("AT+LORAPARA=".Length);   //filearry 中的字节位置（前面的行可含中文）
                        if (filearry.Length >= (tmp_index + 51))
                        {
                            // The 51 bytes are copied to offset 3 of a 54-byte buffer and parsed
                            // from offset 3. If fewer bytes follow the marker, default parameters
                            // are used instead.
                            byte[] tmp = new byte[54];
                            strHandle.bytesCopy(tmp, 3, filearry, tmp_index, 51);
                            p_lora = lora.bytesToParaStructure(tmp, 3);
                        }
                        else { p_lora = new lora_Params(false); }
                        allstr = allstr.Substring(0, allstr.IndexOf("AT+LORAPARA="));
                    }
                    while (true)
                    {
                        // An empty remainder ends the load normally.
                        if (allstr == null || allstr.Length == 0) return;
                        // One command runs up to and including the CRLF before the next "AT".
                        // Example: "AT+X=1\r\nAT+Y=2\r\n" gives "AT+X=1\r\n" (index 6 plus 2). For
                        // the last command there is no next "AT": IndexOf gives -1, the length
                        // becomes 1 and atstr is "A", which the fallback below replaces with the
                        // text up to and including the first CRLF.
                        string atstr = allstr.Substring(0, allstr.IndexOf("\r\nAT") + 2);
                        string ret = "";
                        if (atstr == null || atstr == "" || atstr == "A")
                        {
                            atstr = allstr.Substring(0, allstr.IndexOf("\r\n") + 2);
                        }

                        allstr = allstr.Substring(atstr.Length);                     
                        ret = g_cmdBoxUT.ParaLoadToBox(atstr);
                        if (ret == "OK")
                        {
                            continue;
                        }
                        if (ret == "formetERR")
                        {
                            messagebox_show("文件格式错误！");
                            return;
                        }
                        ret = g_cmdBoxUART.ParaLoadToBox(atstr);
                        if (ret == "OK")
                        {
                            continue;
                        }
                        if (ret == "formetERR")
                        {
                            messagebox_show("文件格式错误！");
                            return;
                        }
                        ret = g_cmdBoxETH.ParaLoadToBox(atstr);
                        if (ret == "OK")
                        {
                            continue;
                        }
                        if (ret == "formetERR")
                        {
                            messagebox_show("文件格式错误！");
                            return;
                        }
                        ret = g_cmdBoxMQTT.ParaLoadToBox(atstr);
                        if (ret == "OK")
                        {
                            continue;
                        }
                        if (ret == "formetERR")
                        {
                            messagebox_show("文件格式错误！");
                            return;
                        }
                        loadAtToformulaBox(atstr);

                    }
                }
            }
        }
        /// <summary>
        /// The dialog filters for .at files by default but still allows any file.
        /// </summary>
        private void LoadParasFromFileTripItem_Click(object sender, EventArgs e)
        {

            OpenFileDialog openfd = new OpenFileDialog();
            openfd.Filter = "at文件(*.at)|*.at|所有文件(*.*)|*.*";
            if (openfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                atfileLoadToboxes(openfd.FileName);
            }
        }

        /// <summary>
        /// Packs the UT, UART and ETH parameters into JSON-like packets for one device ID entered
        /// in a dialog; the MQTT box is not included. Each packet's header carries packindex,
        /// counting from 0, and packLen, which is the summed length of the packet's entries rather
        /// than of the whole packet; each packet closes with suffix. Entries are added while header
        /// plus suffix stays within 1024 characters.
        /// </summary>
        private void SaveAllParasAsNetFileTripItem_Click(object sender, EventArgs e)
        {            
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();//实例化窗口，提供保存文件
            string write = "";
            string suffix = "\"},}\r\n";
            int packCnt = 0;
            List<string> sl = new List<string>();
            sl.AddRange(g_cmdBoxUT.AllParasSaveNet());
            sl.AddRange(g_cmdBoxUART.AllParasSaveNet());
            sl.AddRange(g_cmdBoxETH.AllParasSaveNet());
            TextBox outText = new TextBox();
            deviceIDForm form = new deviceIDForm(outText);
            form.ShowDialog();
            string deviceID = outText.Text;
            for (int i = 0; i < sl.Count;)
            {                
                int len = 0;
                string prefix = "{\"deviceId\":\"" + deviceID + "\",\"packLen\":JSON数据包总长度," + "\"packindex\":" +packCnt+ ",\"dataType\":\"devCfg\",\"datas\":{\"";
                packCnt++;
                // An entry that would push the packet past 1024 characters is rolled back and
                // starts the next packet. Example: at 1000 characters, a 30-character entry would
                // make 1030, so it moves to the next packet. If it was the first entry of the
                // packet (len is 0 after rollback), i is not decremented and that entry is
                // dropped, which keeps the loop from repeating forever.
                while ((prefix.Length + suffix.Length) < 1024)
                {
                    if (i >= sl.Count) break;
                    string prefixBak = prefix;
                    prefix += sl[i++];
                    // Null entries add nothing to the packet and are skipped.
                    if (sl[i - 1] == null) continue;
                    len += sl[i - 1].Length;
                    if ((prefix.Length + suffix.Length) > 1024)
                    {
                        prefix = prefixBak;                        
                        len -= sl[i - 1].Length;
                        if (len > 0) i--;
                        break;
                    }                    
                }
                prefix += suffix;
                // The Chinese placeholder in the header is replaced by len once the packet is
                // complete.
                prefix = prefix.Replace("JSON数据包总长度", len.ToString());
                write += prefix;
            }
            saveFileDialog1.FileName = "All_JSONcmds.jat";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(saveFileDialog1.FileName)) File.Delete(saveFileDialog1.FileName);
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.OpenOrCreate);
                fs.Write(System.Text.Encoding.Default.GetBytes(write), 0, System.Text.Encoding.Default.GetByteCount(write));
                fs.Close();
                fs.Dispose();
            }
        }
        /// <summary>
        /// Same packing as the full network save, using only the checked parameters of the UT, UART
        /// and ETH boxes.
        /// </summary>
        private void SaveAllCheckedAsNetFileTripItem_Click(object sender, EventArgs e)
        {            
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();//实例化窗口，提供保存文件
            string write = "";            
            string suffix = "\"},}\r\n";
            int packCnt = 0;
            List<string> sl = new List<string>();
            sl.AddRange(g_cmdBoxUT.AllCheckedParasSaveNet());
            sl.AddRange(g_cmdBoxUART.AllCheckedParasSaveNet());
            sl.AddRange(g_cmdBoxETH.AllCheckedParasSaveNet());
            TextBox outText = new TextBox();            
            deviceIDForm form = new deviceIDForm(outText);
            form.ShowDialog();
            string deviceID = outText.Text;
            for (int i = 0; i < sl.Count;)
            {
                int len = 0;
                string prefix = "{\"deviceId\":\"" + deviceID + "\",\"packLen\":JSON数据包总长度," + "\"packindex\":" + packCnt + ",\"dataType\":\"devCfg\",\"datas\":{\"";
                packCnt++;
                while ((prefix.Length + suffix.Length) < 1024)
                {
                    if (i >= sl.Count) break;
                    string prefixBak = prefix;
                    prefix += sl[i++];
                    if (sl[i - 1] == null) continue;
                    len += sl[i-1].Length;
                    if ((prefix.Length + suffix.Length) > 1024)
                    {
                        prefix = prefixBak;                        
                        len -= sl[i-1].Length;
                        if (len > 0) i--;
                        break;
                    }
                }
                prefix += suffix;
                prefix = prefix.Replace("JSON数据包总长度", len.ToString());
                write += prefix;
            }
            
            
            saveFileDialog1.FileName = "Selected_JSONcmds.jat";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(saveFileDialog1.FileName)) File.Delete(saveFileDialog1.FileName);
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.OpenOrCreate);
                fs.Write(System.Text.Encoding.Default.GetBytes(write), 0, System.Text.Encoding.Default.GetByteCount(write));
                fs.Close();
                fs.Dispose();
            }
        }
        private void helpDTUNoRspTripItem_Click(object sender, EventArgs e)
        {
            helpDTUNoRspTripItemForm hTNR = new helpDTUNoRspTripItemForm();
            hTNR.ShowDialog();
        }
        /// <summary>
        /// Edits the hex frame stored in intocmdflg.ini, which btIntoCmd_Click sends to enter
        /// configuration mode. A new or empty file offers a built-in default; otherwise the stored
        /// text is offered. Input must be hex and at most 32 characters, which is 16 bytes; an
        /// empty answer leaves the file unchanged.
        /// </summary>
        private void IntoCmdSeStrip_Click(object sender, EventArgs e)
        {
            FileStream fs = new FileStream("intocmdflg.ini", FileMode.OpenOrCreate);
            DialogForm fm;
            if (fs.Length == 0)
            {
                fm = new DialogForm("设置进入配置模式的标志", "请输入进入配置模式的标志(十六进制字符串格式,最长16bytes)：", "3C2D3E");
            }
            else
            {
                byte[] str = new byte[fs.Length];
                fs.Read(str, 0, str.Length);
                string outstr = Encoding.Default.GetString(str);
                fm = new DialogForm("设置进入配置模式的标志", "请输入进入配置模式的标志(十六进制字符串格式,最长16bytes)：", outstr);
            }
            fm.ShowDialog();
            if (fm.outText != "")
            {
                if (strHandle.DetectHex(fm.outText, false))
                {
                    if (fm.outText.Length > 32)
                    {
                        messagebox_show("超出最大长度！");
                    }
                    else
                    {
                        // The file is truncated before writing because OpenOrCreate keeps old
                        // content. Writing Length bytes is enough because hex text is ASCII, one
                        // byte per character.
                        fs.SetLength(0);
                        fs.Write(Encoding.Default.GetBytes(fm.outText), 0, fm.outText.Length);
                    }
                }
                else
                {
                    messagebox_show("格式错误！");
                }
            }
            fs.Close();
            fs.Dispose();
        }
        /// <summary>
        /// On a worker thread, leaves LoRa command mode first when into_lora_Cmd is set, then sends
        /// the reset command without waiting for a reply.
        /// </summary>
        private void btReset_Click(object sender, EventArgs e)
        {

            Thread th = new Thread(new ThreadStart(() =>
            {
                if (into_lora_Cmd)
                {
                    uartTxString("AT+LORACMD=OUT\r\n");
                    string rsp_lorareset = uartRxLine(new string[] { "OK" }, 1000);
                }
                uartTxString("AT+UTRESET\r\n");
            }));
            th.Start();
        }

        /// <summary>
        /// Sends the stored hex frame as raw bytes, converted by strHandle.HexStringToBytes; when
        /// no frame is stored, it tells the user where to set one.
        /// </summary>
        private void btIntoCmd_Click(object sender, EventArgs e)
        {
            Thread th = new Thread(new ThreadStart(() =>
            {
                // OpenOrCreate creates an empty file on first use, which is why an empty file
                // means no frame has been set.
                FileStream fs = new FileStream("intocmdflg.ini", FileMode.OpenOrCreate);                
                if (fs.Length != 0)
                {
                    byte[] str = new byte[fs.Length];
                    fs.Read(str, 0, str.Length);
                    byte[] writebyte = strHandle.HexStringToBytes(Encoding.Default.GetString(str), false);
                    uartTxBytes(writebyte, writebyte.Length);
                }
                else
                {
                    fs.Close();
                    messagebox_show("未设置过进入配置模式的标志，请在菜单栏 编辑 - 自定义进入配置模式标志 设置，或者在配置模式下通过配置选项卡(\"通用参数\"中\"从其他模式进入配置模式的串口帧\")从DTU中读取。");
                }
                fs.Close();
                fs.Dispose();
            }));
            th.Start();
        }

        /// <summary>
        /// Writes the string as the new frame only when exactly one string is given; any other
        /// count leaves the file alone. Always returns null.
        /// </summary>
        private static object saveIntoCmdFlgWhenLoad(string[] outtext)
        {
            if (outtext.Length == 1)
            {
                FileStream fs = new FileStream("intocmdflg.ini", FileMode.OpenOrCreate);
                fs.SetLength(0);
                fs.Write(Encoding.Default.GetBytes(outtext[0]), 0, outtext[0].Length);
                fs.Close();
                fs.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Saves the full parameter set plus the LoRa block to lastSeletedParamsfile, in the same
        /// layout as the full file save, so MainForm_Load restores it at the next start. It then
        /// ends the process with Environment.Exit so that worker threads still running cannot keep
        /// it alive.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //窗口关闭前保存参数至配置文件
            string towrite = "";
            towrite += g_cmdBoxUT.AllParasSave();
            towrite += g_cmdBoxUART.AllParasSave();
            towrite += g_cmdBoxETH.AllParasSave();
            towrite += g_cmdBoxMQTT.AllParasSave();
            towrite += loadFormulaParaAsAt();
            if (File.Exists(lastSeletedParamsfile)) File.Delete(lastSeletedParamsfile);
            FileStream fs = new FileStream(lastSeletedParamsfile, FileMode.OpenOrCreate);
            fs.Write(System.Text.Encoding.Default.GetBytes(towrite), 0, System.Text.Encoding.Default.GetByteCount(towrite));   //字节数，非字符数（模板可含中文）
            byte[] paraflle = lora.saveParaAsFile(p_lora);            
            fs.Write(paraflle, 0, paraflle.Length);            
            fs.Close();
            fs.Dispose();
            //程序正式退出
            System.Environment.Exit(0);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("www.maker-home.example");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://store-front.example");
        }
    }
}
