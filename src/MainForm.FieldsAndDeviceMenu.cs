/*
 * Part of the main window: it holds the form's state and controls, and handles the device menu and
 * AT-command work over the serial link. singlePara_set sends one named parameter write to the
 * command box whose list contains it. Each menu handler starts a worker thread, sends AT text
 * through uartTxString, and waits on uartRxLine for a reply containing OK or ERROR, so the window
 * stays responsive during the waits. The discovery handler builds a window and a broadcast UDP
 * client and passes both to a DeviceSearch object with its own threads. DtJsonFmtInq reads a
 * channel's JSON format, formulas and trigger settings back into the given controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace A600_4G_01_debugger
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Command descriptor table that singlePara_set searches by Name before passing the
        /// matching entry to a command box.
        /// </summary>
        private AT_Cmd.at_cmd_info[] at_info;
        /// <summary>
        /// Command boxes that singlePara_set asks, in the order UT, UART, ETH, whether they own a
        /// command name.
        /// </summary>
        private AT_Cmd g_cmdBoxUT;
        private AT_Cmd g_cmdBoxUART;
        private AT_Cmd g_cmdBoxETH;
        private AT_Cmd g_cmdBoxMQTT;
        private paraCfgForm paraShowform;
        private App_string strHandle;
        private A700_SSL_01_debugger.loraA39C_T400A30S1a lora;
        /// <summary>
        /// Created here, when the field is declared, so it exists before any other code in the form
        /// runs.
        /// </summary>
        private A700_SSL_01_debugger.loraA39C_T400A30S1a.lora_Params plora = new A700_SSL_01_debugger.loraA39C_T400A30S1a.lora_Params();
        /// <summary>
        /// Mirrors the checked state of RxBoxHEXShowToolStripMenuItem and is updated on every click
        /// of that item.
        /// </summary>
        private bool rxlogstate = false;
        private UartControl.ControlUpdate update;
        private int rcvCnt = 0;
        private string Device_type;
        /// <summary>
        /// Destination port for the broadcast probes that the discovery window's UdpClient is
        /// connected to.
        /// </summary>
        private int discovery_port;
        private string errfmt;
        private zyguidetcp_cfg_paras zyguidetcp_paras;
        private zyguidemqtt_cfg_paras zyguidemqtt_paras;
        private Aliyunguidemqtt_cfg_paras btAliyunguide_paras;
        private bool freshOver;
        private byte[] lorawkMode;
        private bool into_lora_Cmd;
        private string lastSeletedParamsfile;
        private bool mouseDown;
        private int winPx;
        private int winPy;
        private int mousePx;
        private int mousePy;
        private int manSendCnt;
        private System.Timers.Timer mainSendTimer;
        private string nbinFileName;
        private bootFromUart boot;
        private UartControl uart;
        private DialogForm admstateform;

        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem 端口设置ToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem SaveAllParasAsFileTripItem;
        private ToolStripMenuItem SaveAllCheckedAsFileTripItem;
        private ToolStripMenuItem LoadAllParasTripItem;
        private GroupBox transmitBox;
        private Button btSearchDev;
        private ComboBox combParity;
        private Label label4;
        private ComboBox combStop;
        private Label label3;
        private ComboBox combData;
        private ComboBox combBaud;
        private Label labelBaud;
        private ComboBox combCom;
        private Label label1;
        private Label labelCmoNum;
        private TabControl tabLog;
        private TabPage tabPage3;
        private TextBox txtTxLog;
        private TabPage tabPage4;
        private TextBox txtRxLog;
        private ToolStripMenuItem LoadParasFromFileTripItem;
        private Button btSearchParas;
        private Button btSetParas;
        private ToolStripMenuItem 帮助ToolStripMenuItem;
        private ToolStripMenuItem helpDTUNoRspTripItem;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private Button btReset;
        private Button btIntoCmd;
        private ToolStripMenuItem 设备ToolStripMenuItem;
        private ToolStripMenuItem IntoCmdSetStrip;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private Label labelRcvCnt;
        private Button button1;
        private ToolStripMenuItem FactoryResetToolStripMenuItem;
        private ToolStripMenuItem RxBoxHEXShowToolStripMenuItem;
        private Button button4;
        private TabPage manSendtabPage;
        private CheckBox checkBox1;
        private TextBox mainSendTimeBox;
        private TextBox manSendBox;
        private Button button3;
        private Button button2;
        private Label labelManSendCnt;
        private CheckBox sendHexChkBox;
        private Button btManSend;
        private TabPage ETH_Paras;
        private Button ETH_unSeletAll;
        private Button btETHParaShow;
        private Panel panelETH;
        private CheckBox ETH_SeletAll;
        private TabPage NET_Paras;
        private TabPage UART_Paras;
        private Button UART_unSeletAll;
        private Button btUARTParaShow;
        private Panel panelUART;
        private CheckBox UART_SeletAll;
        private TabPage UT_Paras;
        private Button UT_unSelectAll;
        private Button btUTParaShow;
        private Panel panelUT;
        private CheckBox UT_SelectAll;
        private TabControl tabParaBoxes;
        private TabPage tabPageMQTT;
        private Button btMQTTunSelectALL;
        private Button btMQTTParaShow;
        private Panel panelMQTT;
        private CheckBox MQTTSelectALL;
        private Label label2;
        private TextBox labelmac5;
        private TextBox labelmac4;
        private TextBox labelmac3;
        private TextBox labelmac2;
        private TextBox labelmac1;
        private TextBox labelmac0;
        private Label label15;
        private Label labelgw;
        private Label labelmsk;
        private Label labellocip;
        private Label label9;
        private Label label10;
        private Label label11;
        private TextBox labelstaticgw3;
        private TextBox labelstaticgw2;
        private TextBox labelstaticgw1;
        private TextBox labelstaticgw0;
        private Label label6;
        private TextBox labelstaticmsk3;
        private TextBox labelstaticmsk2;
        private TextBox labelstaticmsk1;
        private TextBox labelstaticmsk0;
        private Label label5;
        private TextBox labelstaticip3;
        private TextBox labelstaticip2;
        private TextBox labelstaticip1;
        private TextBox labelstaticip0;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private TextBox textDns3;
        private Label label7;
        private TextBox textDns2;
        private TextBox textDns0;
        private TextBox textDns1;
        private TabPage updatetabPage;
        private Button button10;
        private Button button8;
        private Button button9;
        private Button button7;
        private Button button6;
        private Label label8;
        private Label label12;
        private ProgressBar progressBar1;
        private TextBox textBox2;
        private Label label13;
        private Button button5;
        private TextBox textBox1;
        private Label label14;
        private Label labeldns;
        private TabPage tabPageFormnal;
        private TabPage tabPageLora;
        private Panel panel2;
        private Label label17;
        private ComboBox cbairspeed;
        private CheckBox cksendwake;
        private CheckBox ckuartrspcfgrst;
        private CheckBox ckoutspilit;
        private CheckBox ckretrans;
        private CheckBox ckoutaddrs;
        private Panel panel3;
        private RadioButton rbhsslave;
        private RadioButton rbhshst;
        private TextBox txtsleeptim;
        private Label label24;
        private TextBox txtlorapacklen;
        private Label label23;
        private TextBox txtlocaddr;
        private Label label22;
        private TextBox txtlocgroup;
        private Label label21;
        private TextBox txtchannel;
        private Label label20;
        private ComboBox cblorawkmode;
        private Label label19;
        private ComboBox cbsendpower;
        private Label label18;
        private CheckBox cktailgetlostpak;
        private CheckBox ckdelaysend;
        private TextBox txtAes;
        private Label label35;
        private Label label34;
        private TextBox txtretransTim;
        private Label label33;
        private TextBox txtretransCnt;
        private Label label32;
        private TextBox txtspltdata;
        private Label label31;
        private TextBox txtlastAddr;
        private TextBox txtlaskGroup;
        private Label label29;
        private Label label30;
        private TextBox txtnextAddr;
        private TextBox txtnextGroup;
        private Label label28;
        private Label label27;
        private TextBox txtdstAddr;
        private Label label26;
        private TextBox txtdstgroup;
        private Label label25;
        private TextBox txtpakTim;
        private Label label36;
        private Panel plFormula;
        private PictureBox pictureBox1;
        private GroupBox groupBox4;
        private CheckBox ckFmtOutNetLora;
        private CheckBox ckFmtOutUart2Lora;
        private CheckBox ckFmtOutUart1Lora;
        private Label label54;
        private TextBox txtLen2Lora;
        private TextBox txtLen1Lora;
        private Label label55;
        private ComboBox cbtriggerlora;
        private Label label56;
        private Label label57;
        private Label label37;
        private TextBox txtLoraFormula10;
        private Label label38;
        private TextBox txtLoraFormula9;
        private Label label39;
        private TextBox txtLoraFormula8;
        private Label label40;
        private TextBox txtLoraFormula7;
        private Label label41;
        private TextBox txtLoraFormula6;
        private Label label42;
        private TextBox txtLoraFormula5;
        private Label label43;
        private TextBox txtLoraFormula4;
        private Label label44;
        private TextBox txtLoraFormula3;
        private Label label45;
        private TextBox txtLoraFormula2;
        private Label label46;
        private TextBox txtLoraFormula1;
        private Label label47;
        private TextBox txtLoraDtJsonFmt;
        private Label label48;
        private GroupBox groupBox5;
        private CheckBox ckFmtOutNetUart2;
        private CheckBox ckFmtOutLoraUart2;
        private Label label50;
        private TextBox txtLen2Uart2;
        private TextBox txtLen1Uart2;
        private Label label51;
        private ComboBox cbtrigger2;
        private Label label52;
        private Label label58;
        private Label label59;
        private TextBox txtUart2Formula10;
        private Label label60;
        private TextBox txtUart2Formula9;
        private Label label61;
        private TextBox txtUart2Formula8;
        private Label label62;
        private TextBox txtUart2Formula7;
        private Label label63;
        private TextBox txtUart2Formula6;
        private Label label64;
        private TextBox txtUart2Formula5;
        private Label label65;
        private TextBox txtUart2Formula4;
        private Label label66;
        private TextBox txtUart2Formula3;
        private Label label67;
        private TextBox txtUart2Formula2;
        private Label label68;
        private TextBox txtUart2Formula1;
        private Label label69;
        private TextBox txtUart2DtJsonFmt;
        private Label label70;
        private GroupBox groupBox6;
        private CheckBox ckFmtOutNetUart1;
        private CheckBox ckFmtOutLoraUart1;
        private Label label72;
        private TextBox txtLen2Uart1;
        private TextBox txtLen1Uart1;
        private Label label73;
        private ComboBox cbtrigger1;
        private Label label74;
        private Label label75;
        private Label label76;
        private TextBox txtUart1Formula10;
        private Label label77;
        private TextBox txtUart1Formula9;
        private Label label78;
        private TextBox txtUart1Formula8;
        private Label label79;
        private TextBox txtUart1Formula7;
        private Label label80;
        private TextBox txtUart1Formula6;
        private Label label81;
        private TextBox txtUart1Formula5;
        private Label label82;
        private TextBox txtUart1Formula4;
        private Label label83;
        private TextBox txtUart1Formula3;
        private Label label84;
        private TextBox txtUart1Formula2;
        private Label label85;
        private TextBox txtUart1Formula1;
        private Label label86;
        private TextBox txtUart1DtJsonFmt;
        private Label label87;
        private Button btLoraOutCmd;
        private Button btLoraIntoCmd;
        private Button btLoraFacReset;
        private ToolStripMenuItem DiscoveryDevToolStrip;
        private CheckBox checkLoraFormula;
        private CheckBox checkUart2Formula;
        private CheckBox checkUart1Formula;
        private Label label16;
        private CheckBox checkFormulaSelectAll;
        private CheckBox ishexsleeptim;
        private CheckBox ishexretransTim;
        private CheckBox ishexretransCnt;
        private CheckBox ishexpakTim;
        private CheckBox ishexlastAddr;
        private CheckBox ishexlaskGroup;
        private CheckBox ishexnextAddr;
        private CheckBox ishexnextGroup;
        private CheckBox ishexdstAddr;
        private CheckBox ishexdstgroup;
        private CheckBox ishexlorapacklen;
        private CheckBox ishexlocaddr;
        private CheckBox ishexlocgroup;
        private CheckBox ishexchannel;
        private CheckBox ckonlyrelay;
        private CheckBox ckserchbfrsend;
        private CheckBox ckoutgrouppak;
        private TabPage guideTable;
        private Panel panel1;
        private Button btAliyunguide;
        private Button btOneNetguide;
        private Button btzyguide;
        private Button btzyMqttguide;

        /// <summary>
        /// Returns the result of the owning box's para_Set, or false if no at_info entry has this
        /// name or no UT, UART or ETH box claims it.
        /// </summary>
        private bool singlePara_set(string cmd, string[] para, string atpwd)
        {
             // A linear scan over the table. If the name matches but no box claims it, the scan
             // goes on, so a later entry with the same name can still be handled.
             for (int i = 0; i < at_info.Length; ++i)
            {
                if (cmd == at_info[i].Name)
                {
                    // The first box whose isCmdInThis is true handles the write. Only the UT, UART
                    // and ETH boxes are asked.
                    if (g_cmdBoxUT.isCmdInThis(cmd))
                    {
                        return g_cmdBoxUT.para_Set(at_info[i],para,atpwd);
                    }
                    else if(g_cmdBoxUART.isCmdInThis(cmd))
                    {
                        return g_cmdBoxUART.para_Set(at_info[i],para,atpwd);
                    }
                    else if (g_cmdBoxETH.isCmdInThis(cmd))
                    {
                        return g_cmdBoxETH.para_Set(at_info[i],para,atpwd);
                    }
                }
            }
             return false;
        }

        /// <summary>
        /// Runs the whole sequence on a new thread because it blocks on several timed reads: 1000 +
        /// 200 + 1000 + 1000 + 5000 ms, about 8.2 s at worst.
        /// </summary>
        private void FactoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread th= new Thread(() =>
            {
                // Sends AT+LORACMD=IN first so the raw bytes below are accepted as a LoRa command.
                // The reply is read only to use it up and is never checked.
                uartTxString("AT+LORACMD=IN\r\n");
                string rsp = uartRxLine(new string[] { "OK", "ERROR" }, 1000);

                // Short pause after the mode switch before the binary frame is sent.
                Thread.Sleep(200);

                // Sent as raw bytes, not as AT text, so it goes through uartTxBytes with an
                // explicit length.
                byte[] cmdbuf = { 0x80, 0x23, 0x01 };
                uartTxBytes(cmdbuf, cmdbuf.Length);

                // Only this reply decides the failure message: a null reply or one without OK
                // means the LoRa side did not answer.
                rsp = uartRxLine(new string[] { "OK"}, 1000);
                // AT+LORACMD=OUT is sent before the check so the device leaves the LoRa command
                // mode even when the byte command failed.
                uartTxString("AT+LORACMD=OUT\r\n");
                if (rsp == null || (rsp.IndexOf("OK") < 0))
                {
                    MessageBox.Show("LORA设备无响应，请先确保设备处于AT指令模式。");
                }

                // Uses up the reply to the OUT command. Its content is not inspected.
                rsp = uartRxLine(new string[] { "OK" }, 1000);

                // AT+UTCFGSV is sent even if the LoRa step failed. Success is reported only if its
                // reply, awaited up to 5 s, contains OK.
                uartTxString("AT+UTCFGSV\r\n");

                rsp = uartRxLine(new string[] { "OK", "ERROR" }, 5000);
                if (rsp != null && rsp.IndexOf("OK") >= 0)
                {
                    MessageBox.Show("恢复出厂设置成功！");
                }
            });
            th.Start();
        }

        /// <summary>
        /// Sends AT+UTCFGSV2 on a worker thread and waits up to 5 s. Exactly one of the two
        /// messages appears, because the conditions are complements: a null reply counts as
        /// failure.
        /// </summary>
        private void DefaultResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread th = new Thread(() =>
            {
                uartTxString("AT+UTCFGSV2\r\n");
                string rsp = uartRxLine(new string[] { "OK", "ERROR" }, 5000);
                if (rsp == null || (rsp.IndexOf("OK") < 0))
                {
                    MessageBox.Show("设备无响应，请先确保设备处于AT指令模式，" +
                        "且需要设备打开远程配置升级检测开关。");
                }

                if (rsp != null && rsp.IndexOf("OK") >= 0)
                {
                    MessageBox.Show("恢复用户默认配置成功！");
                }
            });
            th.Start();
        }

        /// <summary>
        /// Same pattern as the default-reset handler, but sends AT+UTCFGSV1. A null or non-OK reply
        /// shows the failure hint, and a reply with OK shows the saved message.
        /// </summary>
        private void SaveAsDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread th = new Thread(() =>
            {
                uartTxString("AT+UTCFGSV1\r\n");
                string rsp = uartRxLine(new string[] { "OK", "ERROR" }, 5000);
                if (rsp == null || (rsp.IndexOf("OK") < 0))
                {
                    MessageBox.Show("设备无响应，请先确保设备处于AT指令模式，" +
                        "且需要设备打开远程配置升级检测开关。");
                }

                if (rsp != null && rsp.IndexOf("OK") >= 0)
                {
                    MessageBox.Show("将当前参数成功保存为用户默认配置！");
                }
            });
            th.Start();
        }

        private void RxBoxHEXShowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item is toggled by hand here, and the new state is then copied into rxlogstate
            // for code that reads the field.
            RxBoxHEXShowToolStripMenuItem.Checked = !RxBoxHEXShowToolStripMenuItem.Checked;
            rxlogstate = RxBoxHEXShowToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Builds the discovery window in code and gives the grid, the UDP client and a fresh
        /// result list to a DeviceSearch object that owns the search from then on.
        /// </summary>
        private void DiscoveryDevToolStrip_Click(object sender, EventArgs e)
        {
            Form discovery;
            DataGridView view;
            Button btSearchDN;
            UdpClient udpclit;
            discovery = new Form();
            view = new DataGridView();
            btSearchDN = new Button();

            // Connecting a UDP socket sends nothing. It only makes the OS choose the local
            // interface and address that would route to the configured probe address on port
            // 65530.
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Connect(System.Configuration.ConfigurationManager.AppSettings["DiscoveryProbeAddress"], 65530);
            // LocalEndPoint now holds the host's address on that interface, which is the only
            // value kept before the socket is closed.
            IPEndPoint ipep = socket.LocalEndPoint as IPEndPoint;  //cltIP即当前主机的IP地址
            socket.Close();

            // Port 0 lets the OS pick a free local port, and binding to the chosen address makes
            // broadcasts leave through that interface.
            udpclit = new UdpClient(new IPEndPoint(ipep.Address, 0));
            // EnableBroadcast must be set before datagrams can be sent to a broadcast address.
            udpclit.EnableBroadcast = true;
            // The broadcast address comes from the app settings, and discovery_port is the
            // destination. Connect fixes the default destination for later sends on this client.
            udpclit.Connect(new IPEndPoint(IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["DiscoveryBroadcastAddress"]), discovery_port));   //windows系统必须设置为广播地址，ios系统可以直接指定需要发送到的ip地址

            discovery.StartPosition = FormStartPosition.CenterScreen;
            discovery.Size = new Size(800, 530);
            discovery.FormBorderStyle = FormBorderStyle.FixedSingle;
            discovery.Icon = Icon;
            discovery.Text = @"从计算机所在的局域网查询同款设备";
            view.Parent = discovery;
            view.Left = 0;
            view.Top = 0;
            // The grid spans the full 800-pixel window width and takes 450 of its 530 pixels of
            // height. The button sits 10 pixels below the grid.
            view.Width = discovery.Width;
            view.Height = 450;
            view.Columns.Add("devVer", "设备版本");
            view.Columns["devVer"].Width = 212;
            view.Columns.Add("devIp", "设备IP地址");
            view.Columns["devIp"].Width = 212;
            view.Columns.Add("devMac", "设备MAC地址");
            view.Columns["devMac"].Width = 320;

            btSearchDN.Parent = discovery;
            btSearchDN.AutoSize = true;
            // The X position centres the button using its width at this point: (800 - width) / 2.
            btSearchDN.Location = new Point((discovery.Width - btSearchDN.Width) / 2, view.Bottom + 10);
            btSearchDN.Text = @"发现同款设备";

            // The same DeviceSearch instance handles button clicks and window closing and runs
            // both threads, so all of them share its view, udpclit and infolist.
            DeviceSearch ds = new DeviceSearch { view = view, udpclit = udpclit, infolist = new List<string>(), owner = this };
            btSearchDN.Click += ds.btnSearch_click;
            discovery.FormClosing += ds.form_Closing;
            discovery.Show();

            // Two threads are created: one runs rcvInfo and one runs uiUpdata. Both start after
            // the window is shown.
            ds.searchThread = new Thread(ds.rcvInfo);
            ds.uiUpdataThread = new Thread(ds.uiUpdata);
            ds.searchThread.Start();
            ds.uiUpdataThread.Start();
            // Calls the click handler directly so a first search runs as soon as the window opens,
            // without a click.
            ds.btnSearch_click(btSearchDN, EventArgs.Empty);
        }

        /// <summary>
        /// A single form instance shown by pictureBox1_Click. It is reused for each click rather
        /// than created each time.
        /// </summary>
        private Form picform;

        /// <summary>
        /// Shows the picture's background image stretched in a modal window of at least 1000x700,
        /// centred on the screen.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            picform.BackgroundImage = pictureBox1.BackgroundImage;
            picform.BackgroundImageLayout = ImageLayout.Stretch;
            picform.StartPosition = FormStartPosition.CenterScreen;
            picform.MinimumSize = new Size(1000, 700);
            // ShowDialog blocks this handler until the enlarged view is closed.
            picform.ShowDialog();
        }

        /// <summary>
        /// 透传数据json格式查询
        /// </summary>
        /// <param name="json"></param>
        /// <param name="formula"></param>
        /// <param name="trigger"></param>
        /// <param name="lenlimit"></param>
        private void DtJsonFmtInq( string sw,TextBox json,TextBox[] formula, ComboBox trigger, TextBox[] lenlimit)
        {
            string rsp;
            // Lora->UART 的json格式
            uartTxString("AT+" + sw + "DJSONFMT=?\r\n");
            // Waits up to 2 s. The later code looks for the reply prefix "+" + sw + "DJSONFMT:\""
            // in whatever line comes back.
            rsp = uartRxLine(new string[] { "OK" }, 2000);
            if (rsp.IndexOf("+"+ sw + "DJSONFMT:\"") >= 0)
            {
                // Keeps everything after the opening quote. For example, +XDJSONFMT:"abc",1
                // becomes abc",1.
                rsp = rsp.Substring(rsp.IndexOf(":\"") + 2);
                json.Invoke(new Action(() =>
                {
                    // The text up to the next quote becomes the JSON format, giving "abc" in the
                    // example above.
                    json.Text = rsp.Substring(0, rsp.IndexOf("\""));
                    // The last character of the reply decides the checkbox: "1" checks it, as in
                    // abc",1. ckFmtOutLoraUart1 is the target whatever sw is.
                    ckFmtOutLoraUart1.Checked = rsp.Substring(rsp.Length - 1) == "1";
                }));
            }

            // Lora->UART 的公式
            uartTxString("AT+" + sw + "FORMULA=?\r\n");
            // Waits up to 4 s for the formula list, which is parsed as entries of the form
            // digit,"text" separated by ",.
            rsp = uartRxLine(new string[] { "OK" }, 4000);
            if (rsp.IndexOf("+"+ sw + "FORMULA:") >= 0)
            {
                // Drops the prefix up to the first colon, so the text starts at the first entry's
                // index digit.
                rsp = rsp.Substring(rsp.IndexOf(":") + 1);

                // Loops at most formula.Length times and stops early at the first entry that is
                // malformed or last.
                for (int i = 0; i < formula.Length; ++i)
                {
                    int idx0 = -1;
                    if (rsp.IndexOf("\"") < 0)
                    {
                        break;
                    }

                    // A single leading digit gives the target box index, so only boxes 0 to 9 can
                    // be filled. Anything else, including a space, ends the parsing.
                    if (('0' <= rsp[0] && rsp[0] <= '9'))
                    {
                        idx0 = rsp[0] - '0';
                    }
                    else
                    {
                        break;
                    }

                    // Skips past the opening quote of the entry. For 0,"a+b",1,"c" this leaves
                    // a+b",1,"c".
                    rsp = rsp.Substring(rsp.IndexOf("\"") + 1);

                    string currformula = "";
                    if (rsp.IndexOf("\"") >= 0)
                    {
                        // The formula text runs up to the closing quote: a+b in the example.
                        currformula = rsp.Substring(0, rsp.IndexOf("\""));
                    }
                    else
                    {
                        break;
                    }

                    // idx0 and currformula are declared inside the loop, so each delegate sees its
                    // own entry's values. Invoke runs the update on the control's UI thread.
                    formula[idx0].Invoke(new Action(() =>
                    {
                        formula[idx0].Text = currformula;
                    }));

                    // Moves to the next entry after the closing ", so the example continues with
                    // 1,"c". The last entry has no trailing ", and the loop ends there after its
                    // box is filled.
                    if (rsp.IndexOf("\",") >= 0)
                    {
                        rsp = rsp.Substring(rsp.IndexOf("\",") + 2);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Lora->UART 的触发规则
            uartTxString("AT+"+sw+"DTJSONOPT=?\r\n");
            // Waits 1 s for the trigger settings, read as a rule name followed by two length
            // limits.
            rsp = uartRxLine(new string[] { "OK" }, 1000);
            if (rsp.IndexOf("+"+ sw + "DTJSONOPT:") >= 0)
            {
                // The array order matches the combo box's item indexes 0, 1 and 2, so the matching
                // position is used directly as SelectedIndex.
                string[] sp = new string[]
                {
                    "TRIG_DISABLE","TRIG_LEN","TRIG_MB03"
                };
                for (int i = 0; i < sp.Length; ++i)
                {
                    if (rsp.IndexOf(sp[i]) >= 0)
                    {
                        // The lambda captures the shared loop variable i. This works only because
                        // Invoke runs synchronously, before i changes.
                        trigger.Invoke(new Action(() =>
                        {
                            trigger.SelectedIndex = i;
                        }));
                        // Cuts past the matched name and one separator character. For
                        // TRIG_LEN,10,20 this leaves 10,20. If no name matches, rsp keeps the
                        // whole reply.
                        rsp = rsp.Substring(rsp.IndexOf(sp[i]) + sp[i].Length + 1);
                        break;
                    }
                }

                // The first limit is the text up to the next comma: 10 in the example.
                lenlimit[0].Invoke(new Action(() =>
                {
                    lenlimit[0].Text = rsp.Substring(0, rsp.IndexOf(","));
                }));
                // Everything after that comma becomes the second limit: 20 in the example.
                rsp = rsp.Substring(rsp.IndexOf(",") + 1);

                lenlimit[1].Invoke(new Action(() =>
                {
                    lenlimit[1].Text = rsp;
                }));
            }
        }

    }
}
