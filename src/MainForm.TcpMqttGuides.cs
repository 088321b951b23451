/*
 * Guided setup that configures the device for a cloud connection over TCP client or MQTT.
 * btzyguidemqtt_Click walks through form_switch dialog pages: network addressing, five data-flow
 * switches, port choice, serial settings and account details. It stores each answer in
 * zyguidemqtt_paras and then calls zyguid_SetMqttParas on a worker thread. Each setter sends one
 * AT command at a time and blocks in uartRxLine for OK or ERROR for up to 2000 ms. A null reply
 * returns a negative code, which the wizard reports as a timeout; a reply without OK returns a
 * positive code for failure; 0 means every step succeeded. Data-flow switches are written last,
 * and any non-empty envarment_check text is shown before returning 0.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using A600_CAT1_04_debugger;
using System.Security.Cryptography;
namespace A600_4G_01_debugger
{
    public partial class MainForm : Form
    {

        #region guide tcp/mqtt parameter config
        /// <summary>
        /// Switches the device to TCP client mode, then configures optional serial settings, socket
        /// channel 1 (fixed server, heartbeat, registration packet), socket 2 off, addressing and
        /// data-flow switches. Each step stops at the first failure. The network and flow values
        /// come from the zyguidetcp_paras field; the serial, heartbeat and account values come from
        /// args.
        /// </summary>
        private int zyguid_SetTcpParas(zyguidetcp_cfg_paras args)
        {

            uartTxString("AT+UTWKMODE=TCPC\r\n");
            string str;
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -1;
            if (str.IndexOf("OK") < 0)
            {
                return 1;
            }

            // Serial settings are sent only when cfg_ch is not 2. cfg_ch 2 means no serial
            // passthrough, while 0 and 1 select AT+UART1 and AT+UART2 through cfg_ch + 1.
            string partiybits = "";
            //如果有设置串口参数
            if (args.cfg_ch != 2)
            {
                // Maps the wizard's parity label to the AT keyword; an unmatched label leaves the
                // field empty.
                if (args.paritybits == "无校验") partiybits = "NONE";
                if (args.paritybits == "奇校验") partiybits = "ODD";
                if (args.paritybits == "偶校验") partiybits = "EVEN";
                if (args.paritybits == "MARK") partiybits = "MARK";
                if (args.paritybits == "SPACE") partiybits = "SPACE";

                // Example: cfg_ch 1 with 9600, 8, 1, a label mapping to NONE, 1024 and 50 sends
                // "AT+UART2=9600,8,1,NONE,1024,50\r\n".
                uartTxString("AT+UART" + (args.cfg_ch + 1) + "=" + args.baud + "," + args.databits + ","
                       + args.stopbits + "," + partiybits + "," + args.paklen + "," + args.paktim + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

                if (str == null) return -2;
                if (str.IndexOf("OK") < 0)
                {
                    return 2;
                }
            }

            uartTxString("AT+ETHSOCKEN1=ENABLE\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

            if (str == null) return -3;
            if (str.IndexOf("OK") < 0)
            {
                return 3;
            }

            // Server host and port are fixed in the command text, not taken from args.
            uartTxString("AT+ETHCH1SP=\"cloud.callatia.com\",8086\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

            if (str == null) return -4;
            if (str.IndexOf("OK") < 0)
            {
                return 4;
            }


            uartTxString("AT+ETHCH1SERM=DISABLE\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

            if (str == null) return -5;
            if (str.IndexOf("OK") < 0)
            {
                return 5;
            }

            uartTxString("AT+ETHCH1CACHT=100\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

            if (str == null) return -6;
            if (str.IndexOf("OK") < 0)
            {
                return 6;
            }
            //配置HTP心跳包参数
            uartTxString("AT+ETHCH1" + (args.heart_en ? "HTP=30,0D0A\r\n" : "HTP=0,\r\n"));
            // heart_en chose between HTP=30,0D0A and HTP=0 with an empty payload in the command
            // just sent.
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -7;
            if (str.IndexOf("OK") < 0)
            {
                return 7;
            }
            //配置RGP信息
            uartTxString("AT+ETHCH1RGP=CONN," +
                        strHandle.ASCIIStringToHexString(args.user_name + ":" + args.dev_num + ":" + args.dev_key, false) + "\r\n");
            // The registration packet just sent is user_name, dev_num and dev_key joined by
            // colons, then hex-encoded with the false format flag.
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -8;
            if (str.IndexOf("OK") < 0)
            {
                return 8;
            }
            uartTxString("AT+ETHCH1STC=0\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -11;
            if (str.IndexOf("OK") < 0)
            {
                return 9;
            }
            uartTxString("AT+ETHSOCKEN2=DISABLE\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

            if (str == null) return -3;
            if (str.IndexOf("OK") < 0)
            {
                return 10;
            }

            // DHCP is set before the static fields; the four static commands follow only when it
            // is DISABLE.
            uartTxString("AT+NETDHCPEN=" + zyguidetcp_paras.dhcp + "\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

            if (str == null) return -1;

            if (str.IndexOf("OK") < 0)
            {
                return 11;
            }
            if (zyguidetcp_paras.dhcp == "DISABLE")
            {
                // Dots become commas for the AT argument, so a.b.c.d is sent as a,b,c,d; gateway,
                // mask and DNS below follow the same rule.
                uartTxString("AT+NETSTATICIP=" + zyguidetcp_paras.staticip.Replace(".", ",") + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (str == null) return -1;
                if (str.IndexOf("OK") < 0)
                {
                    return 12;
                }
                uartTxString("AT+NETSTATICGW=" + zyguidetcp_paras.staticgw.Replace(".", ",") + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (str == null) return -1;
                if (str.IndexOf("OK") < 0)
                {
                    return 13;
                }
                uartTxString("AT+NETSTATICMSK=" + zyguidetcp_paras.staticmsk.Replace(".", ",") + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (str == null) return -1;
                if (str.IndexOf("OK") < 0)
                {
                    return 14;
                }
                uartTxString("AT+NETSTATICDNS=" + zyguidetcp_paras.staticdns.Replace(".", ",") + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (str == null) return -1;
                if (str.IndexOf("OK") < 0)
                {
                    return 15;
                }
            }


            // Switch order is fixed: uart1 to LORA, uart2 to LORA, uart1 to network, uart2 to
            // network, then network to LORA.
            uartTxString("AT+UTFLOWSW=" + zyguidetcp_paras.uart1_lora + "," +
                                          zyguidetcp_paras.uart2_lora + "," +
                                          zyguidetcp_paras.uart1_net + "," +
                                          zyguidetcp_paras.uart2_net + "," +
                                          zyguidetcp_paras.net_lora + "\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -1;
            if (str.IndexOf("OK") < 0)
            {
                return 16;
            }

            // A non-empty envarment_check result is only shown; the method still returns 0.
            str = envarment_check();
            if (str != "")
            {
                MessageBox.Show(str);
            }
            return 0;
        }
        /// <summary>
        /// MQTT wizard built as nested loops. The outer loop shows the network page, the middle
        /// loop the flow page, and an inner step loop covers port (0), serial (1) and account (2)
        /// pages. "Previous" climbs out by breaking or setting step to -1. Closing a dialog without
        /// a button returns at once.
        /// </summary>
        private void btzyguidemqtt_Click(object sender, EventArgs e)
        {
            // The wizard does nothing unless intoCmdModeCheck returns 0.
            if (intoCmdModeCheck() != 0) return;
            string port = "";
            int portPageSkipped = 0;
            string[] str;
            bool finished = false;
            //菜单项1 
            while (true)
            {
                str = new form_switch("DHCP选项", "    用户可选择本地IP地址获取方式。\r\n" +
                    "    如果选择\"ENABLE\"，系统会通过局域网内的网关或DHCP服务器获取IP地址，网关或DHCP服务器通常是路由器。\r\n" +
                    "   如果选择\"DISABLE\"，系统将使用设定的固定IP地址。", new string[] { "取消", "下一步" })
                    .ShowDialog(new string[] { "DHCP开关\nDISABLE\nENABLE\n", "静态IP地址\n", "静态网关地址\n", "静态子网掩码\n", "静态DNS地址\n" },
                    new CtlType[] { CtlType.ctltype_comb, CtlType.ctltype_text, CtlType.ctltype_text, CtlType.ctltype_text, CtlType.ctltype_text },
                    new string[] { zyguidemqtt_paras.dhcp, zyguidemqtt_paras.staticip, zyguidemqtt_paras.staticgw, zyguidemqtt_paras.staticmsk, zyguidemqtt_paras.staticdns });
                // str[0] holds the pressed button's text, or "" when the dialog closed without
                // one; the field values follow in display order from str[1].
                if (str[0] == "") return;
                if (str[0] == "取消")
                {
                    return;
                }//按下了取消退出向导

                // Each static field is normalised with IPAddress.Parse. The first one that fails
                // shows a message, and the fields after it keep their previous values.
                if (str[1] == "DISABLE")
                {
                    zyguidemqtt_paras.dhcp = "DISABLE";
                    bool ipValid = true;
                    try { zyguidemqtt_paras.staticip = IPAddress.Parse(str[2]).ToString(); } catch { messagebox_show("静态IP地址，格式错误"); ipValid = false; }
                    if (ipValid)
                        try { zyguidemqtt_paras.staticgw = IPAddress.Parse(str[3]).ToString(); } catch { messagebox_show("静态网关地址，格式错误"); ipValid = false; }
                    if (ipValid)
                        try { zyguidemqtt_paras.staticmsk = IPAddress.Parse(str[4]).ToString(); } catch { messagebox_show("静态子网掩码，格式错误"); ipValid = false; }
                    if (ipValid)
                        try { zyguidemqtt_paras.staticdns = IPAddress.Parse(str[5]).ToString(); } catch { messagebox_show("静态DNS地址，格式错误"); }
                }
                else
                {
                    zyguidemqtt_paras.dhcp = "ENABLE";
                }

                while (true)
                {
                    str = new form_switch("DHCP选项", "    用户根据自己使用的设备接口来选择对应的端口A到端口B的数据流开关,例如用户想要使用外部LORA模块与RS485接口的PLC通讯，用户须选择“RS485与LORA数据流开关“ 为 ”ENABLE“。如果用户想要使用RS232接口的传感器与云平台通讯，则用户须选择”RS232与网络数据流开关“ 为 ”ENABLE“。对于不实用的数据流，用户须选择”DISABLE“。", new string[] { "上一步", "下一步" })
                        .ShowDialog(new string[] { "RS232与LORA数据流开关\nDISABLE\nENABLE\n", "RS485与LORA数据流开关\nDISABLE\nENABLE\n",
                                                        "RS232与网络数据流开关\nDISABLE\nENABLE\n", "RS485与网络数据流开关\nDISABLE\nENABLE\n",
                                                        "LORA与网络数据流开关\nDISABLE\nENABLE\n" },
                        new CtlType[] { CtlType.ctltype_comb, CtlType.ctltype_comb, CtlType.ctltype_comb, CtlType.ctltype_comb, CtlType.ctltype_comb },
                        new string[] { zyguidemqtt_paras.uart1_lora, zyguidemqtt_paras.uart2_lora, zyguidemqtt_paras.uart1_net, zyguidemqtt_paras.uart2_net, zyguidemqtt_paras.net_lora });
                    // Going back from the flow page breaks to the outer loop, which shows the
                    // network page again.
                    if (str[0] == "") return;
                    if (str[0] == "上一步") { break; }
                    zyguidemqtt_paras.uart1_lora = str[1];
                    zyguidemqtt_paras.uart2_lora = str[2];
                    zyguidemqtt_paras.uart1_net = str[3];
                    zyguidemqtt_paras.uart2_net = str[4];
                    zyguidemqtt_paras.net_lora = str[5];
                    // portPageSkipped records whether the port page was bypassed, so "previous" on
                    // the serial page knows where to return.
                    portPageSkipped = 0;
                    // step stays -1 after either warning below. The step loop is then skipped and
                    // the middle loop shows the flow page again.
                    int step = -1;//0:选择通讯端口 1:串口参数 2:平台设备信息 3:完成
                    // The branches are checked in order. For example, only RS485-to-network
                    // enabled fails the first two checks and matches the third, giving cfg_ch 1
                    // and going straight to the serial page.
                    if (zyguidemqtt_paras.uart1_net == "DISABLE" && zyguidemqtt_paras.net_lora == "DISABLE" && zyguidemqtt_paras.uart2_net == "DISABLE")//没有选择连接网络数据流
                        messagebox_show("未打开与网络相关的数据流！ 故无法与云平台实现连接！");
                    else if (zyguidemqtt_paras.uart1_lora == "DISABLE" && zyguidemqtt_paras.uart1_net == "DISABLE" &&
                       (zyguidemqtt_paras.uart2_lora == "DISABLE" && zyguidemqtt_paras.uart2_net == "DISABLE" && zyguidemqtt_paras.net_lora == "DISABLE"))//没有连接任何数据流
                        messagebox_show("用户至少选择一个数据流，否则将无法通讯！");

                    else if ((zyguidemqtt_paras.uart2_lora == "ENABLE" || zyguidemqtt_paras.uart2_net == "ENABLE") && (zyguidemqtt_paras.uart1_lora == "DISABLE" && zyguidemqtt_paras.uart1_net == "DISABLE"))
                    {//只连接了端口B到lora或者到网络的数据透传功能
                        zyguidemqtt_paras.cfg_ch = 1;
                        portPageSkipped = 1;//不用选择端口
                        step = 1; //直接选择波特率界面
                    }

                    else if ((zyguidemqtt_paras.uart1_lora == "ENABLE" || zyguidemqtt_paras.uart1_net == "ENABLE") && (zyguidemqtt_paras.uart2_lora == "DISABLE" && zyguidemqtt_paras.uart2_net == "DISABLE"))
                    {//只连接了端口A到lora或者到网络的数据透传功能
                        zyguidemqtt_paras.cfg_ch = 0;
                        portPageSkipped = 1;//不用选择端口
                        step = 1; //直接选择波特率界面
                    }
                    else if (zyguidemqtt_paras.uart1_lora == "DISABLE" && zyguidemqtt_paras.uart1_net == "DISABLE" && (zyguidemqtt_paras.uart2_lora == "DISABLE" && zyguidemqtt_paras.uart2_net == "DISABLE"))
                    {//没有连接任何端口的数据透传
                        zyguidemqtt_paras.cfg_ch = 2;
                        portPageSkipped = 1;
                        step = 2;//去配置账户相关参数
                    }
                    else
                    {
                        // Both ports carry flows, so the user must pick which one the serial page
                        // will configure.
                        portPageSkipped = 0;
                        step = 0;
                    }

                    while (step >= 0 && step <= 2)
                    {
                        if (step == 0)
                        {
                            port = new form_switch("选择通讯端口", "    用户需要指定用于通讯的数据通道，例如，" +
                                "用户设备使用的是RS485接口的串口与电台相连接，则选择RS485作为通讯数据通道。\r\n" +
                                "    若用户同时使用RS232和RS485与平台相连，则用户需要在向导结束后，" +
                                "点击串口选项卡配置另一个串口相关参数！", new string[] { "上一步", "RS232", "RS485" }).ShowDialog();
                            if (port == "") return;
                            // Step -1 ends the step loop and returns to the flow page.
                            if (port == "上一步") { step = -1; continue; }
                            // Only cfg_ch 0 (RS232) or 1 (RS485) can be chosen here.
                            if (port == "RS232") zyguidemqtt_paras.cfg_ch = 0;
                            if (port == "RS485") zyguidemqtt_paras.cfg_ch = 1;
                            step = 1;
                        }
                        else if (step == 1)
                        {
                            str = (new form_switch("串口参数", "    下面这些串口参数需要和用户设备保持一致才能保证通讯正常，用户必须查阅自己的设备串口参数后输入！",
                                new string[] { "上一步", "下一步" }))
                                .ShowDialog(new string[] { "波特率\n115200\n2400\n4800\n9600\n14400\n19200\n28800\n38400\n57600\n128000\n230400\n",
                        "数据位\n8\n", "停止位\n1\n2\n", "校验位\n无校验\n奇校验\n偶校验\nMARK\nSPACE\n",
                        "打包长度(单包最大长度bytes)\n", "打包时间(超时时间ms)\n"
                                },
                                new CtlType[] { CtlType.ctltype_comb, CtlType.ctltype_comb, CtlType.ctltype_comb, CtlType.ctltype_comb,
                        CtlType.ctltype_text, CtlType.ctltype_text },
                                new string[] { zyguidemqtt_paras.baud, zyguidemqtt_paras.databits, zyguidemqtt_paras.stopbits,
                        zyguidemqtt_paras.paritybits, zyguidemqtt_paras.paklen, zyguidemqtt_paras.paktim});

                            if (str[0] == "") return;
                            if (str[0] == "上一步")
                            {
                                // Back returns to the port page only if that page was shown;
                                // otherwise it returns to the flow page.
                                step = (portPageSkipped == 1) ? -1 : 0;
                                continue;
                            }

                            zyguidemqtt_paras.baud = str[1];
                            zyguidemqtt_paras.databits = str[2];
                            zyguidemqtt_paras.stopbits = str[3];
                            zyguidemqtt_paras.paritybits = str[4];
                            zyguidemqtt_paras.paklen = str[5];
                            zyguidemqtt_paras.paktim = str[6];
                            // str[1] to str[6] follow the order of the six fields on the page.
                            step = 2;
                        }
                        else
                        {
                            str = new form_switch("平台设备信息", "    添加泽耀云设备信息。\r\n" +
                                                                        "    用户需要将数据通道与指定的泽耀云设备进行绑定，从而实现云平台与当前数据通道所对应的串口进行数据交换。", new string[] { "上一步", "下一步" })
                                .ShowDialog(new string[] { "用户名\n", "设备编号\n", "设备密码\n" },
                                                new CtlType[3],
                                                new string[] { zyguidemqtt_paras.user_name, zyguidemqtt_paras.dev_num, zyguidemqtt_paras.dev_key });
                            if (str[0] == "") return;
                            if (str[0] == "上一步")
                            {
                                step = (zyguidemqtt_paras.cfg_ch == 2) ? -1 : 1;   //只有跳过了串口参数页时回到数据流页
                                continue;
                            }
                            // Step 3 ends the step loop and is the only way the wizard finishes.
                            step = 3;
                        }
                    }
                    if (step == 3)
                    {
                        finished = true;
                        break;
                    }
                }

                if (finished) break;
            }
            // str still holds the account page's answers here, because only that page sets step 3
            // and the loops exit straight after it.
            zyguidemqtt_paras.user_name = str[1];
            zyguidemqtt_paras.dev_num = str[2];
            zyguidemqtt_paras.dev_key = str[3];
            // Sends the configuration on a worker thread. A negative code is reported as a timeout
            // and a positive one as a failure. On success, an extra note is shown when any LORA
            // flow is enabled.
            Thread th = new Thread(() =>
            {
                int i = zyguid_SetMqttParas(zyguidemqtt_paras);
                if (i != 0)
                {
                    if (i < 0) MessageBox.Show("配置超时，错误代码：" + i);
                    if (i > 0) MessageBox.Show("配置失败，错误代码：" + i);
                }
                else
                {
                    if (zyguidemqtt_paras.uart1_lora == "ENABLE" ||
                        zyguidemqtt_paras.uart2_lora == "ENABLE" ||
                        zyguidemqtt_paras.net_lora == "ENABLE")
                    {
                        messagebox_show("配置完成！ 由于使用了LORA接口，如需要实现LORA通讯，须设置LORA参数与外部LORA模块匹配！请到LORA选项卡配置相关参数！");
                    }
                    else
                        MessageBox.Show("配置完成！");
                }
            }
            );
            th.Start();
        }
        /// <summary>
        /// Same command-by-command pattern as zyguid_SetTcpParas, but in MQTT mode. After the
        /// optional serial settings it sets the broker host, user name, client id, password,
        /// options and one subscribe and one publish topic, then addressing and flow switches. All
        /// values come from args.
        /// </summary>
        private int zyguid_SetMqttParas(zyguidemqtt_cfg_paras args)
        {

            uartTxString("AT+UTWKMODE=MQTT\r\n");//切换工作模式
            string str;
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -1;
            if (str.IndexOf("OK") < 0)
            {
                return 1;
            }
            // Serial settings follow the same cfg_ch rule and parity mapping as the TCP setup.
            string partiybits = "";
            //如果有设置串口参数
            if (args.cfg_ch != 2)
            {
                if (args.paritybits == "无校验") partiybits = "NONE";
                if (args.paritybits == "奇校验") partiybits = "ODD";
                if (args.paritybits == "偶校验") partiybits = "EVEN";
                if (args.paritybits == "MARK") partiybits = "MARK";
                if (args.paritybits == "SPACE") partiybits = "SPACE";

                uartTxString("AT+UART" + (args.cfg_ch + 1) + "=" + args.baud + "," + args.databits + ","
                       + args.stopbits + "," + partiybits + "," + args.paklen + "," + args.paktim + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

                if (str == null) return -2;
                if (str.IndexOf("OK") < 0)
                {
                    return 2;
                }
            }
            //配置域名和端口
            uartTxString("AT+MQTTHOST=\"cloud.callatia.com\",1883\r\n");
            // Broker host and port are fixed in the command text.
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);

            if (str == null) return -4;
            if (str.IndexOf("OK") < 0)
            {
                return 4;
            }
            //配置MQTT用户名
            uartTxString("AT+MQTTUSER=\"" + args.user_name + "\"\r\n");
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -5;
            if (str.IndexOf("OK") < 0)
            {
                return 5;
            }
            //配置MQTT的ClintId
            uartTxString("AT+MQTTCLIENTID=\"" + args.dev_num + "&" + args.user_name + "\"\r\n");
            // The client id is dev_num and user_name joined by '&'; e.g. device D1 and user U
            // gives "D1&U".
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -6;
            if (str.IndexOf("OK") < 0)
            {
                return 6;
            }
            //配置MQTT的密码
            uartTxString("AT+MQTTPWD=\"" + args.dev_key + "\"\r\n");

            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -7;
            if (str.IndexOf("OK") < 0)
            {
                return 7;
            }
            //配置心跳时间60秒，不清空Session
            uartTxString("AT+MQTTOPT=60,FALSE\r\n");
            // Both option values are fixed in the command text rather than taken from args.
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -8;
            if (str.IndexOf("OK") < 0)
            {
                return 8;
            }
            //配置订阅主题：/sys/设备编号&用户名/issue/，服务质量=0
            uartTxString("AT+MQTTSUB1=\"/sys/" + args.dev_num + "&" + args.user_name + "/issue/\",0\r\n");
            // With device D1 and user U the subscribe topic is "/sys/D1&U/issue/".
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -9;
            if (str.IndexOf("OK") < 0)
            {
                return 9;
            }
            //配置发布主题：/sys/设备编号&用户名/uploadData/，服务质量=0
            uartTxString("AT+MQTTPUB1=\"/sys/" + args.dev_num + "&" + args.user_name + "/uploadData/\",0,FALSE\r\n");
            // The publish topic uses the same "/sys/" prefix and id with "/uploadData/", QoS 0 and
            // a trailing FALSE flag.
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -10;
            if (str.IndexOf("OK") < 0)
            {
                return 10;
            }
            uartTxString("AT+NETDHCPEN=" + args.dhcp + "\r\n");
            // A timeout here returns -1, the same code as a timeout on the first mode switch.
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -1;
            if (str.IndexOf("OK") < 0)
            {
                return 11;
            }
            //DHCP关闭时配置静态IP
            if (args.dhcp == "DISABLE")
            {
                // Static addresses are sent with dots replaced by commas; these values were
                // already normalised by IPAddress.Parse in the wizard.
                uartTxString("AT+NETSTATICIP=" + args.staticip.Replace(".", ",") + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (str == null) return -1;
                if (str.IndexOf("OK") < 0)
                {
                    return 12;
                }
                uartTxString("AT+NETSTATICGW=" + args.staticgw.Replace(".", ",") + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (str == null) return -1;
                if (str.IndexOf("OK") < 0)
                {
                    return 13;
                }
                uartTxString("AT+NETSTATICMSK=" + args.staticmsk.Replace(".", ",") + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (str == null) return -1;
                if (str.IndexOf("OK") < 0)
                {
                    return 14;
                }
                uartTxString("AT+NETSTATICDNS=" + args.staticdns.Replace(".", ",") + "\r\n");
                str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
                if (str == null) return -1;
                if (str.IndexOf("OK") < 0)
                {
                    return 15;
                }
            }
            //配置5个数据流开关，通讯开关最后配置，防止数据干扰。
            uartTxString("AT+UTFLOWSW=" + args.uart1_lora + "," +
                                         args.uart2_lora + "," +
                                         args.uart1_net + "," +
                                         args.uart2_net + "," +
                                         args.net_lora + "\r\n");
            // A timeout on the flow switches also returns -1, while a rejection returns 16.
            str = uartRxLine(new string[] { "OK", "ERROR" }, 2000);
            if (str == null) return -1;
            if (str.IndexOf("OK") < 0)
            {
                return 16;
            }
            // Environment warnings are shown, but the configuration still counts as successful.
            str = envarment_check();
            if (str != "")
            {
                MessageBox.Show(str);
            }
            return 0;
        }
        #endregion

    }
}
