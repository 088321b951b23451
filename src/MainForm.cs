/*
 * Runs a step-by-step wizard that sends a gateway's IP addressing, data-flow switches, serial
 * settings and MQTT credentials over the serial link as AT commands, and also handles the radio
 * parameter page. The wizard pages are modal form_switch dialogs joined by goto labels, so Back
 * and Next can jump between them. Every answer is stored in the btOneNetguide_paras field, and a
 * worker thread passes it to OneNetguid_SetMqttParas, which sends one command at a time and waits
 * for OK or ERROR. The radio part reads the UI controls into plora on the UI thread and handles
 * entering command mode, leaving it and factory reset.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net;
using A600_CAT1_04_debugger;

namespace A600_4G_01_debugger
{
	public partial class MainForm : Form
	{
        public MainForm()
        {
            InitializeComponent();
            at_info = at_info_init();
            strHandle = new App_string();
            update = new UartControl.ControlUpdate();
            lora = new A700_SSL_01_debugger.loraA39C_T400A30S1a();
            lorawkMode = new byte[] { 1, 2, 3, 4 };
            zyguidetcp_paras = new zyguidetcp_cfg_paras();
            zyguidemqtt_paras = new zyguidemqtt_cfg_paras();
            btAliyunguide_paras = new Aliyunguidemqtt_cfg_paras();
            picform = new Form();
            mainSendTimer = new System.Timers.Timer();
            mainSendTimer.Elapsed += mainSendTimer_cb;
            lastSeletedParamsfile = System.IO.Path.Combine(Application.StartupPath, "lastparas.at");
            Device_type = "A700-SSL(02)";
            discovery_port = 48899;
            defaultInit();
        }
        /// <summary>
        /// Runs the wizard pages in this order: addressing, data-flow switches, port choice, serial
        /// parameters, device credentials, topics. Port choice and serial parameters are skipped
        /// when the switch settings already decide them. Each page's answers are written to
        /// btOneNetguide_paras before moving on, so they are shown again as defaults on Back or on
        /// the next run.
        /// </summary>
        private void btOneNetguide_Click(object sender, EventArgs e)
        {
            // Any result other than 0 (config mode entered) ends the wizard before any page is shown.
            if (intoCmdModeCheck() != 0) return;

            string portstr = "";
            string[] retstr;
            dhcpPage:
           

            string[] dhcpButtons;
            form_switch dhcpForm;
            dhcpButtons = new string[2] { "取消", "下一步" };
            dhcpForm = new form_switch("DHCP选项", "    用户可选择本地IP地址获取方式。\r\n    如果选择\"ENABLE\"，系统会通过局域网内的网关或DHCP服务器获取IP地址，" +
                    "网关或DHCP服务器通常是路由器。\r\n" +
                "   如果选择\"DISABLE\"，系统将使用设定的固定IP地址。"
                , dhcpButtons);
            // In each entry the first line is the field label. Entries whose ctstate slot is
            // ctltype_comb also list their choices, one per line, after the label.
            string[] constr_onenetguid_dhcp = new string[]
            {
                        "DHCP开关\nDISABLE\nENABLE\n",
                        "静态IP地址\n",
                        "静态网关地址\n",
                        "静态子网掩码\n",
                        "静态DNS地址\n",
            };
            var ctstate = new CtlType[] {
                    CtlType.ctltype_comb, default(CtlType), default(CtlType), default(CtlType), default(CtlType)
                    };
            // retstr[0] holds the text of the pressed button and retstr[1..] hold the field values
            // in the order of constr_onenetguid_dhcp. That is why the IP fields are read from
            // retstr[2] to retstr[5].
            retstr = dhcpForm.ShowDialog(constr_onenetguid_dhcp, ctstate, new string[] { btOneNetguide_paras.dhcp, btOneNetguide_paras.staticip, btOneNetguide_paras.staticgw, btOneNetguide_paras.staticmsk, btOneNetguide_paras.staticdns });
             // An empty button text ends the wizard without sending anything. Values stored from
             // earlier pages stay in the field.
             if (retstr[0] == "") return;
            if (retstr[0] == "取消")
            {
                return;
            }
            // Only the DISABLE choice needs the four addresses. With DHCP they are left as they
            // were and OneNetguid_SetMqttParas never sends them.
            if (retstr[1] == "DISABLE")
            {
                btOneNetguide_paras.dhcp = "DISABLE";
                try
                {
                    // The parsed address is stored through ToString, so the command builder later
                    // receives dotted text that it can rewrite as comma-separated numbers.
                    btOneNetguide_paras.staticip = IPAddress.Parse(retstr[2]).ToString();
                }
                catch
                {
                    // On a parse failure the wizard goes on to the data-flow page. Addresses
                    // parsed before the failing one are already stored, and the failing one keeps
                    // its previous value.
                    messagebox_show("静态IP地址，格式错误");
                    goto flowPage;
                }
                try
                {
                    btOneNetguide_paras.staticgw = IPAddress.Parse(retstr[3]).ToString();
                }
                catch
                {
                    messagebox_show("静态网关地址，格式错误");
                    goto flowPage;
                }
                try
                {
                    btOneNetguide_paras.staticmsk = IPAddress.Parse(retstr[4]).ToString();
                }
                catch
                {
                    messagebox_show("静态子网掩码，格式错误");
                    goto flowPage;
                }
                try
                {
                    btOneNetguide_paras.staticdns = IPAddress.Parse(retstr[5]).ToString();
                }
                catch
                {
                    messagebox_show("静态DNS地址，格式错误");
                    goto flowPage;
                }
            }
            else
            {
                btOneNetguide_paras.dhcp = "ENABLE";
            }

        // Target of the Back button on the serial-parameter and credential pages, and of every
        // validation failure on this page.
        flowPage:
            //第一个窗口
            string[] flowButtons;
            form_switch flowForm;
            flowButtons = new string[2] { "上一步", "下一步" };
            flowForm = new form_switch("DHCP选项", "    用户根据自己使用的设备接口来选择对应的端口A到端口B的数据流开关,例如用户想要使用外部LORA模块与RS485接口的PLC通讯，" +
                "用户须选择“RS485与LORA数据流开关“ 为 ”ENABLE“。" +
                "如果用户想要使用RS232接口的传感器与云平台通讯，则用户须选择”RS232与网络数据流开关“ 为 ”ENABLE“。" +
                "对于不实用的数据流，用户须选择”DISABLE“。", flowButtons);
            string[] constr_switch1 = new string[]
            {
                   "RS232与LORA数据流开关\nDISABLE\nENABLE\n",
                   "RS485与LORA数据流开关\nDISABLE\nENABLE\n",
                   "RS232与网络数据流开关\nDISABLE\nENABLE\n",
                   "RS485与网络数据流开关\nDISABLE\nENABLE\n",
                   "LORA与网络数据流开关\nDISABLE\nENABLE\n",
            };
            ctstate = new CtlType[] {
                   CtlType.ctltype_comb,CtlType.ctltype_comb,CtlType.ctltype_comb,CtlType.ctltype_comb,CtlType.ctltype_comb
               };
            // retstr[1..5] follow the switch order RS232-LORA, RS485-LORA, RS232-network,
            // RS485-network, LORA-network, which is also the argument order of AT+UTFLOWSW.
            retstr = flowForm.ShowDialog(constr_switch1, ctstate, new string[] { btOneNetguide_paras.uart1_lora, btOneNetguide_paras.uart2_lora, btOneNetguide_paras.uart1_net, btOneNetguide_paras.uart2_net, btOneNetguide_paras.net_lora });
             if (retstr[0] == "") return;
            if (retstr[0] == "上一步")
            {
                goto dhcpPage;
            }
            btOneNetguide_paras.uart1_lora = retstr[1];
            btOneNetguide_paras.uart2_lora = retstr[2];
            btOneNetguide_paras.uart1_net = retstr[3];
            btOneNetguide_paras.uart2_net = retstr[4];
            btOneNetguide_paras.net_lora = retstr[5];
            // Set to 1 when the port page is skipped, so that Back on the serial-parameter page
            // returns to this switch page instead of the port page.
            int portPageSkipped = 0;//是否直接跳转的标记
            //开关状态分析
            //1 判断是否和平台有通讯
            if ((btOneNetguide_paras.uart1_net == "DISABLE") && (btOneNetguide_paras.net_lora == "DISABLE")
                && (btOneNetguide_paras.uart2_net == "DISABLE"))
            {
                // At least one of the three network flows must be enabled, otherwise the page is
                // shown again.
                messagebox_show("未打开与网络相关的数据流！ 故无法与云平台实现连接！");
                goto flowPage;
            }

            //2 判断是否选择了数据流
            if ((btOneNetguide_paras.uart1_lora == "DISABLE") && (btOneNetguide_paras.uart1_net == "DISABLE")
                && (btOneNetguide_paras.uart2_lora == "DISABLE") && (btOneNetguide_paras.uart2_net == "DISABLE") &&
                (btOneNetguide_paras.net_lora == "DISABLE"))
            {
                messagebox_show("用户至少选择一个数据流，否则将无法通讯！");
                goto flowPage;
            }
            // cfg_ch selects the serial port to configure: 0 for RS232 (sent as AT+UART1), 1 for
            // RS485 (AT+UART2), and 2 when neither port carries a flow. For example, only
            // RS485-network enabled gives cfg_ch 1 and goes straight to the serial parameters.
            if ((btOneNetguide_paras.uart2_lora == "ENABLE" || btOneNetguide_paras.uart2_net == "ENABLE") &&
                ((btOneNetguide_paras.uart1_lora == "DISABLE") && (btOneNetguide_paras.uart1_net == "DISABLE")))
            {
                btOneNetguide_paras.cfg_ch = 1;//此时配置串口2
                portPageSkipped = 1;//跳转标记
                goto uartPage;
            }
            if ((btOneNetguide_paras.uart1_lora == "ENABLE" || btOneNetguide_paras.uart1_net == "ENABLE") &&
                ((btOneNetguide_paras.uart2_lora == "DISABLE") && (btOneNetguide_paras.uart2_net == "DISABLE")))
            {
                btOneNetguide_paras.cfg_ch = 0;//此时配置串口1
                portPageSkipped = 1;
                goto uartPage;
            }
            // Neither serial port has a flow, so only LORA-network is on. Serial parameters are
            // skipped and the credential page follows.
            if ((btOneNetguide_paras.uart1_lora == "DISABLE") && (btOneNetguide_paras.uart1_net == "DISABLE")
                && (btOneNetguide_paras.uart2_lora == "DISABLE") && (btOneNetguide_paras.uart2_net == "DISABLE"))
            {
                btOneNetguide_paras.cfg_ch = 2;
                portPageSkipped = 1;
                goto devicePage;
            }
            portPageSkipped = 0;
        // Reached only when both serial ports carry at least one flow, for example RS232-network
        // and RS485-LORA. The user then picks which one the wizard configures.
        portPage://选择通讯端口
            string[] portButtons;
            form_switch portForm;
            portButtons = new string[3] { "上一步", "RS232", "RS485" };
            portForm= new form_switch("选择通讯端口", 
                "    用户需要指定用于通讯的数据通道，例如，用户设备使用的是RS485接口的串口与电台相连接，则选择RS485作为通讯数据通道。\r\n" +
                "    若用户同时使用RS232和RS485与平台相连，则用户需要在向导结束后，点击串口选项卡配置另一个串口相关参数！"
                , portButtons);
            // This dialog returns only the pressed button text. An empty string ends the wizard.
            portstr =  portForm.ShowDialog();
            if (portstr == "") return;
             if(portstr == "上一步")
            {
                goto flowPage;
            }
            if (portstr == "RS232") btOneNetguide_paras.cfg_ch = 0;
            if (portstr == "RS485") btOneNetguide_paras.cfg_ch = 1;
        uartPage:
            //第二个窗口
            string[] uartButtons;
            form_switch uartForm;
            uartButtons = new string[2] { "上一步", "下一步" };
            uartForm = new form_switch("串口参数",
                "    下面这些串口参数需要和用户设备保持一致才能保证通讯正常，用户必须查阅自己的设备串口参数后输入！", uartButtons);
            string[] constr_uart = new string[]
            {
                    "波特率\n115200\n2400\n4800\n9600\n14400\n19200\n28800\n38400\n57600\n128000\n230400\n",
                    "数据位\n8\n",
                    "停止位\n1\n2\n",
                    "校验位\n无校验\n奇校验\n偶校验\nMARK\nSPACE\n",
                    "打包长度(单包最大长度bytes)\n",
                     "打包时间(超时时间ms)\n",
            };
         // The first four fields are choice boxes. Packet length and packet time are free text and
         // are passed on to the device without checks.
         ctstate = new CtlType[] {
                    CtlType.ctltype_comb,CtlType.ctltype_comb,CtlType.ctltype_comb,CtlType.ctltype_comb,default(CtlType),default(CtlType)
                };
            retstr = uartForm.ShowDialog(constr_uart, ctstate, new string[] { btOneNetguide_paras.baud, btOneNetguide_paras.databits,
                     btOneNetguide_paras.stopbits,  btOneNetguide_paras.paritybits, btOneNetguide_paras.paklen, btOneNetguide_paras.paktim});
             if (retstr[0] == "") return;
            // Back goes to the page shown before this one: the switch page when the port page was
            // skipped, otherwise the port page.
            if (retstr[0] == "上一步")
            {
                if (portPageSkipped == 1) goto flowPage;
                else goto portPage;
            }
            btOneNetguide_paras.baud = retstr[1];
            btOneNetguide_paras.databits = retstr[2];
            btOneNetguide_paras.stopbits = retstr[3];
            btOneNetguide_paras.paritybits = retstr[4];
            btOneNetguide_paras.paklen = retstr[5];
            btOneNetguide_paras.paktim = retstr[6];
            // The user_name, dev_num and dev_key fields receive productId, deviceName and
            // devicekey. They are later sent as MQTT user name, client ID and password.
            devicePage:
            string[] deviceButtons;
            form_switch deviceForm;
            deviceButtons = new string[2] { "上一步", "下一步" };
            deviceForm = new form_switch("OneNet产品设备信息",
                "    添加OneNet产品设备信息。\r\n" +
                "    用户需要将数据通道与指定的OneNet设备进行绑定，从而实现云平台与当前数据通道所对应的串口进行数据交换。\r\n" +
                "    其中productId，deviceName，devicekey可在设备详情页查阅。", deviceButtons);
            string[] constr_onenet = new string[]
            {
                        "productId\n",
                        "deviceName\n",
                        "devicekey\n",
            };
            // A new CtlType array holds default values only, so every field on this page is plain
            // text.
            ctstate = new CtlType[3];
            retstr = deviceForm.ShowDialog(constr_onenet, ctstate, new string[] { btOneNetguide_paras.user_name, btOneNetguide_paras.dev_num, btOneNetguide_paras.dev_key });
             if (retstr[0] == "") return;
            if (retstr[0] == "上一步")
            {
                // cfg_ch 2 means the serial page was skipped, so Back returns to the switch page.
                if (btOneNetguide_paras.cfg_ch == 2) goto flowPage;
                else goto uartPage;
            }
            btOneNetguide_paras.user_name = retstr[1];
            btOneNetguide_paras.dev_num = retstr[2];
            btOneNetguide_paras.dev_key = retstr[3];
            string[] topicButtons;
            form_switch topicForm;
            topicButtons = new string[2] { "上一步", "下一步" };
            topicForm = new form_switch("指定OneNet设备订阅和发布",
                "    设置数据来源和去向。\r\n" +
                "    用户需要指定接收哪个订阅的主题发过来的消息，以及将串口收到的数据发送给哪个主题。", topicButtons);
            string[] constr_onenet_sub = new string[]
            {
                        "订阅\n",
                        "发布\n",
            };
            ctstate = new CtlType[2];
            // retstr[1] is the subscribed topic and retstr[2] the publish topic. Both are quoted
            // as given into AT+MQTTSUB1 and AT+MQTTPUB1.
            retstr = topicForm.ShowDialog(constr_onenet_sub, ctstate, new string[] { btOneNetguide_paras.sub, btOneNetguide_paras.pub });
             if (retstr[0] == "") return;
            if (retstr[0] == "上一步")
            {
                goto devicePage;
            }
            btOneNetguide_paras.sub = retstr[1];
            btOneNetguide_paras.pub = retstr[2];
            //最终装载配置值，并写入
            Thread thread = new Thread(delegate ()
            {
                //设置OneNet参数
                int errcode = OneNetguid_SetMqttParas(btOneNetguide_paras);
                // A negative code means a command got no reply within its wait. A positive code
                // means the reply lacked OK. The number shows which step stopped the sequence.
                if (errcode != 0)
                {
                    if(errcode <0)
                    MessageBox.Show("配置超时，错误代码：" +  errcode);
                    if (errcode > 0)
                        MessageBox.Show("配置失败，错误代码：" + errcode);
                    return;
                }
                // A success notice that mentions LORA is shown when any LORA flow is on.
                if ((btOneNetguide_paras.uart1_lora == "ENABLE") || (btOneNetguide_paras.uart2_lora == "ENABLE") || (btOneNetguide_paras.net_lora == "ENABLE"))
                {
                    messagebox_show("配置完成！ 由于使用了LORA接口，如需要实现LORA通讯，须设置LORA参数与外部LORA模块匹配！请到LORA选项卡配置相关参数！");
                }
                else
                    MessageBox.Show("配置完成！");
            });
            thread.Start();
        }

        
        /// <summary>
        /// Holds the wizard answers between runs of the wizard.
        /// </summary>
        private OneNetguidemqtt_cfg_paras btOneNetguide_paras = new OneNetguidemqtt_cfg_paras();
        /// <summary>
        /// 设置OneNet快速入门配置
        /// </summary>
        private int OneNetguid_SetMqttParas(OneNetguidemqtt_cfg_paras args)
        {
            // Sends the commands in a fixed order and stops at the first one that fails. Each
            // command waits up to 2000 ms for a line containing OK or ERROR. A null reply counts
            // as a timeout and returns a negative code; any reply without OK returns the positive
            // code of that step.
            uartTxString("AT+UTWKMODE=MQONENET\r\n");
            string retstr;

            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            // Codes are -1 and 1 for the work mode, -2 and 2 for the serial port, -4 to -9 and 4
            // to 9 for user, client ID, password, options, subscribe and publish. The DHCP switch
            // gives 11, static addressing 12 to 15 and the switches 16; their timeouts all return -1.
            if (retstr == null) return -1;
            if (retstr.IndexOf("OK") < 0)
            {
                return 1;
            }
            //设置串口参数
            string parits="";
            // With cfg_ch 2 no serial port carries a flow, so AT+UART is not sent and codes 2 and
            // -2 cannot occur.
            if (args.cfg_ch != 2)
            {
                // Turns the parity label from the dialog into the device keyword. Any other text
                // leaves parits empty. Example with baud 9600, 8 data bits, 1 stop bit, no parity,
                // length 256, time 50 on cfg_ch 0: "AT+UART1=9600,8,1,NONE,256,50".
                if (args.paritybits == "无校验") parits = "NONE";
                if (args.paritybits == "奇校验") parits = "ODD";
                if (args.paritybits == "偶校验") parits = "EVEN";
                if (args.paritybits == "MARK") parits = "MARK";
                if (args.paritybits == "SPACE") parits = "SPACE";
                //设置波特率
                uartTxString("AT+UART" + (args.cfg_ch + 1) + "=" + args.baud + "," + args.databits + "," + args.stopbits + "," + parits + ","
                    + args.paklen + "," + args.paktim + "\r\n");
                //2, 等待返回
                retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (retstr == null) return -2;
                if (retstr.IndexOf("OK") < 0)
                {
                    return 2;
                }
            }
            //设置MQTT用户名
            uartTxString("AT+MQTTUSER=\"" + args.user_name + "\"\r\n");
            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (retstr == null) return -4;
            if (retstr.IndexOf("OK") < 0)
            {
                return 4;
            }
            //设置MQTT客户端ID
            uartTxString("AT+MQTTCLIENTID=\"" + args.dev_num + "\"\r\n");
            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (retstr == null) return -5;
            if (retstr.IndexOf("OK") < 0)
            {
                return 5;
            }
            //设置MQTT密码
            uartTxString("AT+MQTTPWD=\"" + args.dev_key + "\"\r\n");
            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (retstr == null) return -6;
            if (retstr.IndexOf("OK") < 0)
            {
                return 6;
            }
            //设置MQTT选项
            uartTxString("AT+MQTTOPT=60,FALSE\r\n");
            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (retstr == null) return -7;
            if (retstr.IndexOf("OK") < 0)
            {
                return 7;
            }
            //设置订阅主题
            uartTxString("AT+MQTTSUB1=\"" + args.sub + "\",0\r\n");
            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (retstr == null) return -8;
            if (retstr.IndexOf("OK") < 0)
            {
                return 8;
            }
            //设置发布主题
            uartTxString("AT+MQTTPUB1=\"" + args.pub + "\",0,FALSE\r\n");
            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (retstr == null) return -9;
            if (retstr.IndexOf("OK") < 0)
            {
                return 9;
            }
            //DHCP开关
            uartTxString("AT+NETDHCPEN=" + args.dhcp + "\r\n");
            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (retstr == null) return -1;
            if (retstr.IndexOf("OK") < 0)
            {
                return 11;
            }
            //未启用DHCP时设置静态地址
            if (args.dhcp == "DISABLE")
            {
                //静态IP地址
                uartTxString("AT+NETSTATICIP=" + args.staticip.Replace(".", ",") + "\r\n");
                //2, 等待返回
                retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (retstr == null) return -1;
                if (retstr.IndexOf("OK") < 0)
                {
                    return 12;
                }
                //静态网关地址
                uartTxString("AT+NETSTATICGW=" + args.staticgw.Replace(".", ",") + "\r\n");
                //2, 等待返回
                retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (retstr == null) return -1;
                if (retstr.IndexOf("OK") < 0)
                {
                    return 13;
                }
                //静态子网掩码
                uartTxString("AT+NETSTATICMSK=" + args.staticmsk.Replace(".", ",") + "\r\n");
                //2, 等待返回
                retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (retstr == null) return -1;
                if (retstr.IndexOf("OK") < 0)
                {
                    return 14;
                }
                //静态DNS地址
                uartTxString("AT+NETSTATICDNS=" + args.staticdns.Replace(".", ",") + "\r\n");
                //2, 等待返回
                retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (retstr == null) return -1;
                if (retstr.IndexOf("OK") < 0)
                {
                    return 15;
                }
            }
            //数据流开关
            uartTxString("AT+UTFLOWSW=" + args.uart1_lora + "," + args.uart2_lora + "," + args.uart1_net + "," + args.uart2_net + "," + args.net_lora + "\r\n");
            //2, 等待返回
            retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            // The switch values are sent as ENABLE or DISABLE in the same five-field order as the
            // wizard page.
            if (retstr == null) return -1;
            if (retstr.IndexOf("OK") < 0)
            {
                return 16;
            }
            //最终检查环境是否正确
            retstr = envarment_check();
            if (retstr != "") { MessageBox.Show(retstr); }           
            return 0;
        }
        /// <summary>
        /// 判断当前的硬件版本与软件版本是否匹配
        /// </summary>
        private string envarment_check()
        {
            //先获得模组固件版本号
            uartTxString("AT+UTVER=?\r\n");
            // A null reply means no line arrived within 2000 ms. Any reply without the expected
            // version text counts as a mismatch, and only an empty return means a match.
            string retstr = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (retstr == null) return "读取版本号失败！";
            if (retstr.IndexOf("A700-SSL(02)") < 0)
            {
                return "版本不匹配";
            } return "";
        }

        #region 信道设置
        /// <summary>
        /// The getter runs loraParaRefresh on the UI thread to copy the controls into plora, then
        /// returns plora. The setter stores the value and runs paraCtrlRefresh on the UI thread.
        /// </summary>
        private A700_SSL_01_debugger.loraA39C_T400A30S1a.lora_Params p_lora
        {
            get
            {
                // Cleared before the refresh so the wait below ends only when loraParaRefresh has
                // reached its last line.
                freshOver = false;
                this.Invoke(new Action(delegate ()
                {
                    loraParaRefresh();                    
                }));
                while (!freshOver)
                {
                    Thread.Sleep(1);
                }
                return plora;
            }
            // Invoke needs a window handle, so the setter waits in 10 ms steps until the form has
            // one.
            set {
                plora = value;
                while (!this.IsHandleCreated)
                {
                    Thread.Sleep(10);
                }
                this.Invoke(new Action(delegate ()
                {
                    paraCtrlRefresh();

                }));
            }
        }
        private void paraCtrlRefresh()
        {
            // ishex 勾选时显示十六进制，否则十进制
            Func<CheckBox, int, string> fmt = (ck, v) => ck.Checked ? strHandle.decStringToHexString(v.ToString()) : v.ToString();

            txtAes.Text = strHandle.BytesToHexString(plora.aes, plora.aes.Length, false);
            // airOpt 大端 16 位：bits 0-2 空速，3-4 功率，5-13 信道
            ushort intV = (ushort)((plora.airOpt[0] << 8) | plora.airOpt[1]);
            cbairspeed.SelectedIndex = intV & 0x07;
            cbsendpower.SelectedIndex = (intV >> 3) & 0x03;
            txtchannel.Text = fmt(ishexchannel, (intV >> 5) & 0x1ff);

            int idx = Array.IndexOf(lorawkMode, plora.wkMode[1]);
            if (idx >= 0) cblorawkmode.SelectedIndex = idx;

            txtlocgroup.Text = fmt(ishexlocgroup, plora.locGroup);
            txtlocaddr.Text = fmt(ishexlocaddr, plora.locAddr);
            txtlorapacklen.Text = fmt(ishexlorapacklen, plora.paklen);
            txtpakTim.Text = fmt(ishexpakTim, (plora.paktim[0] << 8) | plora.paktim[1]);
            txtsleeptim.Text = fmt(ishexsleeptim, plora.lowpowerstage);
            txtdstgroup.Text = fmt(ishexdstgroup, plora.dstGroup);
            txtdstAddr.Text = fmt(ishexdstAddr, plora.dstAddr);
            txtnextGroup.Text = fmt(ishexnextGroup, plora.rBGroup);
            txtnextAddr.Text = fmt(ishexnextAddr, plora.rBAddr);
            txtlaskGroup.Text = fmt(ishexlaskGroup, plora.rAGroup);
            txtlastAddr.Text = fmt(ishexlastAddr, plora.rAAddr);

            // host_slave bit 0：0 主机，1 从机
            rbhshst.Checked = (plora.host_slave & 0x01) == 0;
            rbhsslave.Checked = !rbhshst.Checked;

            ckoutaddrs.Checked = (plora.wkOpt[1] & 0x01) != 0;
            ckoutspilit.Checked = (plora.wkOpt[1] & 0x02) != 0;
            ckuartrspcfgrst.Checked = (plora.wkOpt[1] & 0x04) != 0;
            ckoutgrouppak.Checked = (plora.wkOpt[1] & 0x20) != 0;
            cktailgetlostpak.Checked = (plora.wkOpt[1] & 0x40) != 0;
            cksendwake.Checked = (plora.wkOpt[1] & 0x80) != 0;
            ckdelaysend.Checked = (plora.wkOpt[0] & 0x01) != 0;
            ckserchbfrsend.Checked = (plora.wkOpt[0] & 0x02) != 0;
            ckonlyrelay.Checked = (plora.wkOpt[0] & 0x04) != 0;

            txtspltdata.Text = strHandle.BytesToHexString(plora.spt, plora.spt.Length, false);

            // autoAck bit 7 重传标志，低 7 位重传次数
            ckretrans.Checked = (plora.autoAck & 0x80) != 0;
            txtretransCnt.Text = fmt(ishexretransCnt, plora.autoAck & 0x7f);
            txtretransTim.Text = fmt(ishexretransTim, (plora.autoAckTim[0] << 8) | plora.autoAckTim[1]);
        }
        /// <summary>
        /// Copies the control values into plora by changing only the bits each control owns in the
        /// packed byte arrays. Each numeric box is read as hex or decimal according to its ishex
        /// checkbox. A box that fails to parse is skipped, and that field keeps its previous value.
        /// </summary>
        private void loraParaRefresh()
        {
            ushort intV;
            ushort tmpV = 0;

            plora.aes = strHandle.HexStringToBytes(txtAes.Text,false);
            // airOpt[1] bits 0 to 2 hold the air-speed index and bits 3 to 4 the send-power index.
            // Each is cleared and then ORed in, so for example send power index 2 sets 0x10.
            plora.airOpt[1] &= 0xf8;
            plora.airOpt[1] |= (byte)cbairspeed.SelectedIndex;

            plora.airOpt[1] &= 0xe7;
            plora.airOpt[1] |= (byte)(cbsendpower.SelectedIndex << 3);

            try
            {
                // airOpt is handled as one big-endian 16-bit word. The mask 0xc01f keeps bits 0 to
                // 4, which hold speed and power, and bits 14 to 15, and clears the channel bits 5
                // to 13.
                intV = (ushort)((plora.airOpt[0] << 8) | plora.airOpt[1]);
                intV &= 0xc01f;//去除信道

                // Example: airOpt 0x00,0x05 with channel 10 gives 0x0005 | (10 << 5) = 0x0145, so
                // airOpt becomes 0x01,0x45. The speed and power bits set above are kept.
                tmpV = (ushort)Convert.ToInt32((ishexchannel.Checked) ? strHandle.hexStringToDecString(txtchannel.Text) : txtchannel.Text);
                intV |= (ushort)(tmpV << 5);
                plora.airOpt[0] = (byte)(intV >> 8);
                plora.airOpt[1] = (byte)(intV & 0xff);
            }
            catch
            { }
            // The work-mode list index is mapped through the lorawkMode table, so the byte sent is
            // the table entry and not the index itself.
            plora.wkMode[1] = lorawkMode[cblorawkmode.SelectedIndex];
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexlocgroup.Checked) ? strHandle.hexStringToDecString(txtlocgroup.Text) : txtlocgroup.Text);
                plora.locGroup = (byte)tmpV;
            }
            catch
            { }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexlocaddr.Checked) ? strHandle.hexStringToDecString(txtlocaddr.Text) : txtlocaddr.Text);
                plora.locAddr = (byte)tmpV;
            }
            catch
            { }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexlorapacklen.Checked) ? strHandle.hexStringToDecString(txtlorapacklen.Text) : txtlorapacklen.Text);
                plora.paklen = (byte)tmpV;
            }
            catch
            { }
            byte[] strV;
            try
            {
                // In hex mode an odd-length entry gets a leading 0, so "1F4" becomes bytes
                // 0x01,0xF4. One byte is stored as 0x00,byte; entries of more than two bytes leave
                // paktim unchanged.
                if (ishexpakTim.Checked)
                {
                    strV = strHandle.HexStringToBytes(((txtpakTim.Text.Length % 2) == 1) ? "0" + txtpakTim.Text : txtpakTim.Text, false);
                    if (strV.Length == 1)
                    {
                        plora.paktim[0] = 0x00;
                        plora.paktim[1] = strV[0];
                    }
                    else
                    if (strV.Length == 2)
                    {
                        plora.paktim[0] = strV[0];
                        plora.paktim[1] = strV[1];
                    }
                }
                else
                {
                    // Decimal entries are split into high and low byte, so 500 also gives
                    // 0x01,0xF4, the same as hex "1F4".
                    tmpV = (ushort)Convert.ToInt32(txtpakTim.Text);
                    plora.paktim[0] = (byte)(tmpV >> 8);
                    plora.paktim[1] = (byte)(tmpV & 0xff);
                }
            }
            catch
            {
            }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexsleeptim.Checked) ? strHandle.hexStringToDecString(txtsleeptim.Text) : txtsleeptim.Text);
                plora.lowpowerstage = (byte)tmpV;
            }
            catch
            { }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexdstgroup.Checked) ? strHandle.hexStringToDecString(txtdstgroup.Text) : txtdstgroup.Text);
                plora.dstGroup = (byte)tmpV;
            }
            catch
            { }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexdstAddr.Checked) ? strHandle.hexStringToDecString(txtdstAddr.Text) : txtdstAddr.Text);
                plora.dstAddr = (byte)tmpV;
            }
            catch
            { }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexnextGroup.Checked) ? strHandle.hexStringToDecString(txtnextGroup.Text) : txtnextGroup.Text);
                plora.rBGroup = (byte)tmpV;
            }
            catch
            { }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexnextAddr.Checked) ? strHandle.hexStringToDecString(txtnextAddr.Text) : txtnextAddr.Text);
                plora.rBAddr = (byte)tmpV;
            }
            catch
            { }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexlaskGroup.Checked) ? strHandle.hexStringToDecString(txtlaskGroup.Text) : txtlaskGroup.Text);
                plora.rAGroup = (byte)tmpV;
            }
            catch
            { }
            try
            {
                tmpV = (byte)Convert.ToInt32((ishexlastAddr.Checked) ? strHandle.hexStringToDecString(txtlastAddr.Text) : txtlastAddr.Text);
                plora.rAAddr = (byte)tmpV;
            }
            catch
            { }
            // Bit 0 of host_slave is cleared when rbhshst is checked and set otherwise. The other
            // bits of host_slave are kept.
            if (rbhshst.Checked)
            {
                plora.host_slave &= 0xfe;
            }
            else
            {
                plora.host_slave |= 0x01;
            }

            // Each checkbox owns one bit of wkOpt and sets or clears only that bit. wkOpt[1] uses
            // masks 0x01, 0x02, 0x04, 0x20, 0x40 and 0x80; wkOpt[0] uses 0x01, 0x02 and 0x04.
            if (ckoutaddrs.Checked) plora.wkOpt[1] |= 0x01;
            else plora.wkOpt[1] &= 0xfe;

            // Bit 7 of autoAck is the retransmit flag. The count is merged into the low bits
            // further down, after this flag is set.
            if (ckretrans.Checked)
            {
                plora.autoAck |= 0x80;
            }
            else
            {
                plora.autoAck &= 0x7f;
            }

            if (ckoutspilit.Checked) plora.wkOpt[1] |= 0x02;
            else plora.wkOpt[1] &= 0xfd;

            if (ckuartrspcfgrst.Checked) plora.wkOpt[1] |= 0x04;
            else plora.wkOpt[1] &= 0xfb;

            if (cksendwake.Checked) plora.wkOpt[1] |= 0x80;
            else plora.wkOpt[1] &= 0x7f;

            if (ckoutgrouppak.Checked) plora.wkOpt[1] |= 0x20;
            else plora.wkOpt[1] &= 0xdf;

            if (ckserchbfrsend.Checked) plora.wkOpt[0] |= 0x02;
            else plora.wkOpt[0] &= 0xfd;

            if (ckdelaysend.Checked) plora.wkOpt[0] |= 0x01;
            else plora.wkOpt[0] &= 0xfe;

            if (cktailgetlostpak.Checked) plora.wkOpt[1] |= 0x40;
            else plora.wkOpt[1] &= 0xbf;

            if (ckonlyrelay.Checked) plora.wkOpt[0] |= 0x04;
            else plora.wkOpt[0] &= 0xfb;


            plora.spt = strHandle.HexStringToBytes(txtspltdata.Text,false);

            //最后处理重传信息
            try
            {
                // Keeps only the flag bit and ORs in the count, so a checked flag with count 3
                // gives 0x83. A count that fails to parse leaves only the flag.
                plora.autoAck &= 0x80;
                plora.autoAck |= (byte)Convert.ToInt32((ishexretransCnt.Checked) ? strHandle.hexStringToDecString(txtretransCnt.Text) : txtretransCnt.Text);
            }
            catch
            { }
            try
            {
                if (ishexretransTim.Checked)
                {
                    // Uses the same hex and decimal byte splitting as the packet time, for example
                    // "3E8" or 1000 both give 0x03,0xE8.
                    strV = strHandle.HexStringToBytes(((txtretransTim.Text.Length % 2) == 1) ? "0" + txtretransTim.Text : txtretransTim.Text, false);
                    if (strV.Length == 1)
                    {
                        plora.autoAckTim[0] = 0x00;
                        plora.autoAckTim[1] = strV[0];
                    }
                    else
                    if (strV.Length == 2)
                    {
                        plora.autoAckTim[0] = strV[0];
                        plora.autoAckTim[1] = strV[1];
                    }
                }
                else
                {
                    tmpV = (ushort)Convert.ToInt32(txtretransTim.Text);
                    plora.autoAckTim[0] = (byte)(tmpV >> 8);
                    plora.autoAckTim[1] = (byte)(tmpV & 0xff);
                }
            }
            catch
            {
            }
            // Set last. This is what releases the p_lora getter's wait loop.
            freshOver = true;
        }
        /// <summary>
        /// Runs on a worker thread so the serial wait does not block the UI. Controls are touched
        /// only through Invoke.
        /// </summary>
        private void btLoraIntoCmd_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(delegate ()
              {
                  string retstr;
                  bool flg = false;
                  //远程配置时，会造成显示同步，只有远程配置时，端口号框为 Disabled
                  btSearchParas.Invoke(((Action)delegate
                  {
                      // The Enabled state of combCom is read on the UI thread because this worker
                      // thread can't read controls directly.
                      flg = combCom.Enabled;
                  }));
                  while (!flg)
                  {
                      Thread.Sleep(1);
                      btSearchParas.Invoke((Action)(() => flg = combCom.Enabled));   //远程配置结束后端口号框恢复 Enabled
                  }
                  
                  // into_lora_Cmd is set and the parameter buttons are enabled whatever the reply
                  // is; a missing OK after 1000 ms is not treated as an error.
                  uartTxString("AT+LORACMD=IN\r\n");
                  retstr = uartRxLine(new string[] { "OK" }, 1000);
                 into_lora_Cmd = true;
                  btSearchParas.Invoke(((Action)delegate
                  {
                      btSearchParas.Enabled = true;
                      btSetParas.Enabled = true;
                  }));
            });
            thread.Start();

           
        }

        private void btLoraOutCmd_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(delegate ()
            {
                uartTxString("AT+LORACMD=OUT\r\n");
                string str = uartRxLine(new string[] { "OK" }, 1000);
                // The flag is cleared whether or not OK came back within 1000 ms.
                into_lora_Cmd = false;
             
               
            });
            thread.Start();
        }

        /// <summary>
        /// Enters command mode, sends the reset bytes, and always leaves command mode again, even
        /// when the reset got no reply.
        /// </summary>
        private void btLoraFacReset_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(delegate ()
            {
                uartTxString("AT+LORACMD=IN\r\n");
                string retstr;
                retstr = uartRxLine(new string[] { "OK", "ERROR" }, 1000);
                // A 200 ms pause follows the mode switch before the raw bytes are sent.
                Thread.Sleep(200);
                // A three-byte binary command sent raw, not as AT text. Its reply is awaited for
                // up to 1000 ms.
                uartTxBytes(new byte[] { 0x80, 0x23,0x01 },3);
                string ret = uartRxLine(new string[] { "OK" }, 1000);

                 // Command mode is left before the error message, because MessageBox.Show blocks
                 // this thread until the user closes it.
                 uartTxString("AT+LORACMD=OUT\r\n");
               
                if ((ret == null) || (ret.IndexOf("OK") < 0))
                {
                    MessageBox.Show("LORA设备无响应，请先确保设备处于AT指令模式。");
                }
                 // Reads the reply to the leave command. The value is not used.
                 ret = uartRxLine(new string[] {  "OK" }, 1000);

            });
            thread.Start();
        }
        #endregion


        /// <summary>
        /// Shared handler for all ishex checkboxes. It converts the paired text box between decimal
        /// and hex when the box is toggled, so the value keeps its meaning in the new base.
        /// </summary>
        private void hexDisp_changed(object sender, EventArgs e)
        {
            CheckBox ck=sender as CheckBox;
            // The pairing uses names: ishexlocaddr maps to txtlocaddr. A new checkbox only works
            // if its text box uses the same suffix and sits directly in panel2.
            string tname = ck.Name.Replace("ishex", "txt");
            foreach(Control ctr in panel2.Controls)
            {
                if(ctr is TextBox)
                {
                    TextBox txt = ctr as TextBox;
                    if(txt.Name == tname)
                    {
                        if(ck.Checked)
                        {
                            txt.Text = strHandle.decStringToHexString(txt.Text);

                        }
                        else
                        {
                            txt.Text = strHandle.hexStringToDecString(txt.Text);
                        }
                    }
                }
            }
        }
    }
}
