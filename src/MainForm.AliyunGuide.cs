/*
 * Runs a step-by-step wizard that collects network, data-flow, serial-port and Alibaba Cloud MQTT
 * device settings, then writes them to the module as AT commands. The click handler shows a chain
 * of modal form_switch dialogs joined by goto labels. "上一步" jumps back to an earlier label, and
 * "下一步" falls through to the next page. Each confirmed page is stored in btAliyunguide_paras at
 * once, and those stored values seed the same page when it is shown again. The handler runs only
 * after intoCmdModeCheck returns 0. After the topic page it starts a worker thread that calls
 * Aliyunguid_SetMqttParas, which sends the commands through uartTxString and checks each reply
 * from uartRxLine.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace A600_4G_01_debugger
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each page's ShowDialog returns the pressed button text in element 0, followed by one
        /// entry per field in field order, so field k is read from index k+1. An empty first
        /// element makes the handler return with no further pages. Values already confirmed on
        /// earlier pages stay in btAliyunguide_paras even then.
        /// </summary>
        private void btAliyunguide_Click(
           object sender, EventArgs e)
        {
            // Any nonzero result from intoCmdModeCheck stops here, before any page is shown.
            if (intoCmdModeCheck() != 0)
            {
                return;
            }

            string portChoice = "";
            // Target of the back button on the flow page. Every page is rebuilt from the stored
            // parameters each time, so going back shows the last confirmed values.
            dhcpPage:

            string[] dhcpButtons = new string[2] { "取消", "下一步" };
            A600_CAT1_04_debugger.form_switch dhcpForm = new A600_CAT1_04_debugger.form_switch("DHCP选项", "    用户可选择本地IP地址获取方式。\r\n    如果选择\"ENABLE\"，系统会通过局域网内的网关或DHCP服务器获取IP地址，网关或DHCP服务器通常是路由器。\r\n   如果选择\"DISABLE\"，系统将使用设定的固定IP地址。",
                dhcpButtons);

            // Each field string is newline-separated: the first part is the label, and for combo
            // fields the remaining parts are the choices. The kinds array must give one CtlType
            // per field in the same order.
            string[] dhcpFields = new string[] { "DHCP开关\nDISABLE\nENABLE\n", "静态IP地址\n", "静态网关地址\n", "静态子网掩码\n", "静态DNS地址\n" };
            A600_CAT1_04_debugger.CtlType[] dhcpKinds = new A600_CAT1_04_debugger.CtlType[5] { A600_CAT1_04_debugger.CtlType.ctltype_comb, A600_CAT1_04_debugger.CtlType.ctltype_text, A600_CAT1_04_debugger.CtlType.ctltype_text, A600_CAT1_04_debugger.CtlType.ctltype_text, A600_CAT1_04_debugger.CtlType.ctltype_text};
            string[] dhcpValues = new string[] { btAliyunguide_paras.dhcp, btAliyunguide_paras.staticip, btAliyunguide_paras.staticgw, btAliyunguide_paras.staticmsk, btAliyunguide_paras.staticdns };
            string[] dhcpRet = dhcpForm.ShowDialog(dhcpFields, dhcpKinds, dhcpValues);
            
            if (dhcpRet[0] == "")
                return;
            if (dhcpRet[0] == "取消")
            {
                return;
            }
            else
            {
                // dhcp is set to DISABLE before any address is parsed, so it stays DISABLE even if
                // an address is rejected. Each accepted address is stored as
                // IPAddress.Parse(...).ToString() rather than as the raw text.
                if (dhcpRet[1] == "DISABLE")
                {
                    btAliyunguide_paras.dhcp = "DISABLE";
                    try {
                        btAliyunguide_paras.staticip = System.Net.IPAddress.Parse(dhcpRet[2]).ToString();
                    } catch {
                        messagebox_show("静态IP地址，格式错误");
                        // On a rejected address the message is shown and control moves to
                        // flowPage, so the addresses after it keep their previously stored values.
                        goto flowPage;
                    }
                    try { 
                        btAliyunguide_paras.staticgw = System.Net.IPAddress.Parse(dhcpRet[3]).ToString();
                    } catch {
                        messagebox_show("静态网关地址，格式错误");
                        goto flowPage;
                    }
                    try {
                        btAliyunguide_paras.staticmsk = System.Net.IPAddress.Parse(dhcpRet[4]).ToString();
                    } catch {
                        messagebox_show("静态子网掩码，格式错误");
                        goto flowPage;
                    }
                    try {
                        btAliyunguide_paras.staticdns = System.Net.IPAddress.Parse(dhcpRet[5]).ToString();
                    } catch {
                        // This failure has no jump: after the message, control falls through to
                        // the flow page with staticdns unchanged.
                        messagebox_show("静态DNS地址，格式错误");

                    }
                }
                else
                {
                    btAliyunguide_paras.dhcp = "ENABLE";
                }
            }

            // Reached by falling through from the DHCP page, from the address errors above, and
            // from the back buttons of later pages. The choices are stored in uart1_lora,
            // uart2_lora, uart1_net, uart2_net and net_lora in field order, with RS232 as uart1
            // and RS485 as uart2.
            flowPage:
            string[] flowButtons = new string[2] { "上一步", "下一步" };
            A600_CAT1_04_debugger.form_switch flowForm = new A600_CAT1_04_debugger.form_switch("DHCP选项", "    用户根据自己使用的设备接口来选择对应的端口A到端口B的数据流开关,例如用户想要使用外部LORA模块与RS485接口的PLC通讯，用户须选择“RS485与LORA数据流开关“ 为 ”ENABLE“。如果用户想要使用RS232接口的传感器与云平台通讯，则用户须选择”RS232与网络数据流开关“ 为 ”ENABLE“。对于不实用的数据流，用户须选择”DISABLE“。",
               flowButtons);

            string[] flowFields = new string[] { "RS232与LORA数据流开关\nDISABLE\nENABLE\n",
                "RS485与LORA数据流开关\nDISABLE\nENABLE\n", 
                "RS232与网络数据流开关\nDISABLE\nENABLE\n",
                "RS485与网络数据流开关\nDISABLE\nENABLE\n",
                "LORA与网络数据流开关\nDISABLE\nENABLE\n"
            };
            A600_CAT1_04_debugger.CtlType[] flowKinds = new A600_CAT1_04_debugger.CtlType[5] { A600_CAT1_04_debugger.CtlType.ctltype_comb, A600_CAT1_04_debugger.CtlType.ctltype_comb, A600_CAT1_04_debugger.CtlType.ctltype_comb, A600_CAT1_04_debugger.CtlType.ctltype_comb, A600_CAT1_04_debugger.CtlType.ctltype_comb };
            string[] flowValues = new string[] { btAliyunguide_paras.uart1_lora, btAliyunguide_paras.uart2_lora, btAliyunguide_paras.uart1_net, btAliyunguide_paras.uart2_net, btAliyunguide_paras.net_lora };

           

            string[] flowRet = flowForm.ShowDialog(flowFields, flowKinds, flowValues);
            if (flowRet[0] == "")
                return;
            if (flowRet[0] == "上一步")
            {
                goto dhcpPage;
            }else
            {
                btAliyunguide_paras.uart1_lora = flowRet[1];
                btAliyunguide_paras.uart2_lora = flowRet[2];
                btAliyunguide_paras.uart1_net = flowRet[3];
                btAliyunguide_paras.uart2_net = flowRet[4];
                btAliyunguide_paras.net_lora = flowRet[5];
            }

           // Tells the serial page's back button whether to return to the port page or to the flow
           // page. It is set again on every pass through the flow page.
           int portPageSkipped = 0;


            // At least one of the three flows that involve the network must be ENABLE; otherwise
            // the flow page is shown again.
            if ((btAliyunguide_paras.uart1_net == "DISABLE") && (btAliyunguide_paras.net_lora == "DISABLE") && (btAliyunguide_paras.uart2_net == "DISABLE"))
            {
                messagebox_show("未打开与网络相关的数据流！ 故无法与云平台实现连接！");
                goto flowPage;
            }
            

            if ((btAliyunguide_paras.uart1_lora == "DISABLE") && (btAliyunguide_paras.uart1_net == "DISABLE") && (btAliyunguide_paras.uart2_lora == "DISABLE") && (btAliyunguide_paras.uart2_net == "DISABLE") && (btAliyunguide_paras.net_lora == "DISABLE"))
            {
                messagebox_show("用户至少选择一个数据流，否则将无法通讯！");
                goto flowPage;
            }


            // Chooses the serial channel from which UART flows are on: cfg_ch 0 is RS232 (later
            // sent as AT+UART1), 1 is RS485 (AT+UART2), and 2 means no serial port. Example: only
            // "RS485与网络" enabled gives cfg_ch 1, the port page is skipped, and control goes
            // straight to the serial parameters.
            if ((btAliyunguide_paras.uart2_lora == "ENABLE" || btAliyunguide_paras.uart2_net == "ENABLE") && (btAliyunguide_paras.uart1_lora == "DISABLE" && btAliyunguide_paras.uart1_net == "DISABLE"))
            {
                btAliyunguide_paras.cfg_ch = 1;
                portPageSkipped = 1;
                goto uartPage;
            }


            if ((btAliyunguide_paras.uart1_lora == "ENABLE" || btAliyunguide_paras.uart1_net == "ENABLE") && (btAliyunguide_paras.uart2_lora == "DISABLE" && btAliyunguide_paras.uart2_net == "DISABLE"))
            {
                btAliyunguide_paras.cfg_ch = 0;
                portPageSkipped = 1;
                goto uartPage;
            }


            // The network check above guarantees that net_lora is ENABLE here. cfg_ch 2 skips both
            // the port page and the serial page.
            if ((btAliyunguide_paras.uart1_lora == "DISABLE") && (btAliyunguide_paras.uart1_net == "DISABLE") && (btAliyunguide_paras.uart2_lora == "DISABLE") && (btAliyunguide_paras.uart2_net == "DISABLE"))
            {
                btAliyunguide_paras.cfg_ch = 2;
                portPageSkipped = 1;
                goto devicePage;
            }


            // Reached only when both RS232 and RS485 have at least one flow on, so the user must
            // pick which port the serial parameters apply to.
            portPageSkipped = 0;

            portPage:
            A600_CAT1_04_debugger.form_switch portForm = new A600_CAT1_04_debugger.form_switch("选择通讯端口", 
                "    用户需要指定用于通讯的数据通道，例如，用户设备使用的是RS485接口的串口与电台相连接，则选择RS485作为通讯数据通道。\r\n    若用户同时使用RS232和RS485与平台相连，则用户需要在向导结束后，点击串口选项卡配置另一个串口相关参数！", new string[3] { "上一步", "RS232", "RS485"});

            // This dialog returns only the pressed button text. An empty string ends the wizard,
            // and the back button returns to the flow page.
            portChoice = portForm.ShowDialog();
            if (portChoice == "")
                return;
            if (portChoice == "上一步")
            {
                goto flowPage;
            }

            // Only the RS232 and RS485 buttons set cfg_ch, and cfg_ch decides which UART command
            // the worker later sends.
            if (portChoice == "RS232") btAliyunguide_paras.cfg_ch = 0;
            if (portChoice == "RS485") btAliyunguide_paras.cfg_ch = 1;

            // Entered by falling through from the port page, or directly when the port page is
            // skipped.
            uartPage:
            string[] uartButtons = new string[2] { "上一步", "下一步" };
            A600_CAT1_04_debugger.form_switch uartForm = new A600_CAT1_04_debugger.form_switch("串口参数", "    下面这些串口参数需要和用户设备保持一致才能保证通讯正常，用户必须查阅自己的设备串口参数后输入！",
                  uartButtons);

            // Baud rate, data bits, stop bits and parity are combos. Packet length and packet time
            // are free text, stored exactly as typed with no check here.
            string[] uartFields = new string[] { "波特率\n115200\n2400\n4800\n9600\n14400\n19200\n28800\n38400\n57600\n128000\n230400\n",
                "数据位\n8\n", 
                "停止位\n1\n2\n", 
                "校验位\n无校验\n奇校验\n偶校验\nMARK\nSPACE\n",
            "打包长度(单包最大长度bytes)\n","打包时间(超时时间ms)\n"};
            A600_CAT1_04_debugger.CtlType[] uartKinds = new A600_CAT1_04_debugger.CtlType[6] { 
                A600_CAT1_04_debugger.CtlType.ctltype_comb, 
                A600_CAT1_04_debugger.CtlType.ctltype_comb, 
                A600_CAT1_04_debugger.CtlType.ctltype_comb, 
                A600_CAT1_04_debugger.CtlType.ctltype_comb,
                A600_CAT1_04_debugger.CtlType.ctltype_text,
                A600_CAT1_04_debugger.CtlType.ctltype_text
            };
           
            string[] uartValues = new string[] { btAliyunguide_paras.baud, btAliyunguide_paras.databits, btAliyunguide_paras.stopbits, btAliyunguide_paras.paritybits ,btAliyunguide_paras.paklen, btAliyunguide_paras.paktim };
            string[] uartRet = uartForm.ShowDialog(uartFields, uartKinds, uartValues);

            if (uartRet[0] == "")
                return;

            if (uartRet[0] == "上一步")
            {
                // If the port page was bypassed, back goes to the flow page, because no port page
                // was shown on the way here.
                if (portPageSkipped == 1) goto flowPage;

                goto portPage;
            }
            else
            {
                btAliyunguide_paras.baud = uartRet[1];
                btAliyunguide_paras.databits = uartRet[2];
                btAliyunguide_paras.stopbits = uartRet[3];
                // paritybits keeps the Chinese label text; Aliyunguid_SetMqttParas translates it
                // only when the UART command is built.
                btAliyunguide_paras.paritybits = uartRet[4];
                btAliyunguide_paras.paklen = uartRet[5];
                btAliyunguide_paras.paktim = uartRet[6];
            }


            devicePage:

            string[] deviceButtons = new string[2] { "上一步", "下一步" };
            A600_CAT1_04_debugger.form_switch deviceForm = new A600_CAT1_04_debugger.form_switch("阿里云产品设备信息", "    添加阿里云产品设备信息。\r\n    用户需要将数据通道与指定的阿里云设备进行绑定，从而实现云平台与当前数据通道所对应的串口进行数据交换。\r\n    其中productKey，deviceName，deviceSecret可在设备详情页查阅。",
               deviceButtons);

            // productKey, deviceName and deviceSecret are stored in user_name, dev_num and
            // dev_key, which become the MQTTUSER, MQTTCLIENTID and MQTTPWD commands.
            string[] deviceFields = new string[] { "productKey\n", "deviceName\n", "deviceSecret\n" };
            A600_CAT1_04_debugger.CtlType[] deviceKinds = new A600_CAT1_04_debugger.CtlType[3] { 
                A600_CAT1_04_debugger.CtlType.ctltype_text,
                A600_CAT1_04_debugger.CtlType.ctltype_text, 
                A600_CAT1_04_debugger.CtlType.ctltype_text
            };

            string[] deviceValues = new string[] { btAliyunguide_paras.user_name, btAliyunguide_paras.dev_num, btAliyunguide_paras.dev_key};
            string[] deviceRet = deviceForm.ShowDialog(deviceFields, deviceKinds, deviceValues);

            if (deviceRet[0] == "")
                return;

            if (deviceRet[0] == "上一步")
            {
                if (btAliyunguide_paras.cfg_ch == 2) goto flowPage;   //只有跳过了串口参数页时回到数据流页
                goto uartPage;


            }
            else
            {
                btAliyunguide_paras.user_name = deviceRet[1];
                btAliyunguide_paras.dev_num = deviceRet[2];
                btAliyunguide_paras.dev_key = deviceRet[3];
            }


            // Confirming this page is the last step before configuration starts, and its back
            // button returns to devicePage.
            string[] topicButtons = new string[2] { "上一步", "下一步" };
            A600_CAT1_04_debugger.form_switch topicForm = new A600_CAT1_04_debugger.form_switch("指定阿里云设备订阅和发布", "    设置数据来源和去向。\r\n    用户需要指定接收哪个订阅的主题发过来的消息，以及将串口收到的数据发送给哪个主题。",
               topicButtons);

            string[] topicFields = new string[] { "订阅\n", "发布\n" };
            A600_CAT1_04_debugger.CtlType[] topicKinds = new A600_CAT1_04_debugger.CtlType[2] { 
                A600_CAT1_04_debugger.CtlType.ctltype_text,
                A600_CAT1_04_debugger.CtlType.ctltype_text 
            };

            string[] topicValues = new string[] { btAliyunguide_paras.sub, btAliyunguide_paras.pub};
            string[] topicRet = topicForm.ShowDialog(topicFields, topicKinds, topicValues);

            if (topicRet[0] == "")
                return;
            if (topicRet[0] == "上一步")
            {
                goto devicePage;
            }
            else
            {
                btAliyunguide_paras.sub = topicRet[1];
                btAliyunguide_paras.pub = topicRet[2];
            }

            // Configuration runs on a separate thread, so the click handler returns while the AT
            // exchanges go on. Each exchange passes a 2000 timeout argument to uartRxLine, and the
            // results are reported from this thread. A negative code comes from a missing reply
            // and is reported as a timeout; a positive code comes from a reply without "OK" and is
            // reported as a failure.
            Thread conf_th = new Thread(() =>
            {

                int errcode = Aliyunguid_SetMqttParas(btAliyunguide_paras);

               

                if (errcode != 0)
                {
                    if (errcode < 0) MessageBox.Show("配置超时，错误代码：" + errcode);
                    if (errcode > 0) MessageBox.Show("配置失败，错误代码：" + errcode);
                }
                else
                {
                    // On success, an extra reminder is shown when any LORA flow is enabled,
                    // instead of the plain completion message.
                    if (btAliyunguide_paras.uart1_lora == "ENABLE" || btAliyunguide_paras.uart2_lora == "ENABLE" || btAliyunguide_paras.net_lora == "ENABLE")
                    {
                        messagebox_show("配置完成！ 由于使用了LORA接口，如需要实现LORA通讯，须设置LORA参数与外部LORA模块匹配！请到LORA选项卡配置相关参数！");
                    }
                    else MessageBox.Show("配置完成！");

                }




            });

            conf_th.Start();
        }
        /// <summary>
        /// Sends the settings one command at a time, and after each waits in uartRxLine for a line
        /// matching "OK" or "ERROR". A null reply returns a negative code and a reply lacking "OK"
        /// returns a positive one, and nothing after that step is sent. A return of 0 means every
        /// step was accepted. Codes up to the publish step identify their step (±1, ±2, ±4 … ±9).
        /// From the DHCP step on, every timeout returns -1 while the failures are 11 to 16, so -1
        /// alone does not say which step timed out.
        /// </summary>
        private int Aliyunguid_SetMqttParas(Aliyunguidemqtt_cfg_paras args)     //将当前页参数设置到模块
        {
          
            // The work-mode command goes first; if it is not accepted, no other command is sent.
            uartTxString("AT+UTWKMODE=MQALI\r\n");
            string tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);

            //判断指令返回参数
            if (tmp_str == null) return -1;
            else if (tmp_str.IndexOf("OK") < 0)
            {
                return 1;
            }

            //串口参数
            string parity_str = "";


            // With cfg_ch 2 no UART command is sent, and the serial fields are ignored.
            if (args.cfg_ch == 2)
            {

            }else
            {
                // A parity label that matches none of these leaves parity_str empty, and the
                // command is then sent with an empty parity field.
                if (args.paritybits == "无校验") parity_str = "NONE";
                if (args.paritybits == "奇校验") parity_str = "ODD";
                if (args.paritybits == "偶校验") parity_str = "EVEN";
                if (args.paritybits == "MARK") parity_str = "MARK";
                if (args.paritybits == "SPACE") parity_str = "SPACE";

                // Example: cfg_ch 1, baud 9600, data bits 8, stop bits 1, 偶校验, packet length 512
                // and time 100 give "AT+UART2=9600,8,1,EVEN,512,100".
                uartTxString(string.Format("AT+UART" + (args.cfg_ch + 1).ToString() + "={0},{1},{2},{3},{4},{5}\r\n",
                args.baud,args.databits,args.stopbits,parity_str,args.paklen,args.paktim));

                tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);

                //判断指令返回参数
                if (tmp_str == null) return -2;
                if (tmp_str.IndexOf("OK") < 0)
                {
                    return 2;
                }
            }

            // The MQTT user, client id and password are each sent inside double quotes, exactly as
            // entered on the device page.
            uartTxString("AT+MQTTUSER=\"" + args.user_name + "\"\r\n");
            tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);

            //判断指令返回参数
            if (tmp_str == null) return -4;
            else if (tmp_str.IndexOf("OK") < 0)
            {
                return 4;
            }


            uartTxString("AT+MQTTCLIENTID=\"" + args.dev_num + "\"\r\n");
            tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);

            //判断指令返回参数
            if (tmp_str == null) return -5;
            else if (tmp_str.IndexOf("OK") < 0)
            {
                return 5;
            }

            uartTxString("AT+MQTTPWD=\"" + args.dev_key + "\"\r\n");
            tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);

            //判断指令返回参数
            if (tmp_str == null) return -6;
            else if (tmp_str.IndexOf("OK") < 0)
            {
                return 6;
            }

            uartTxString("AT+MQTTOPT=60,FALSE\r\n");
            tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);

            //判断指令返回参数
            if (tmp_str == null) return -7;
            else if (tmp_str.IndexOf("OK") < 0)
            {
                return 7;
            }


            uartTxString("AT+MQTTSUB1=\"" + args.sub + "\",0\r\n");
            tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);

            //判断指令返回参数
            if (tmp_str == null) return -8;
            else if (tmp_str.IndexOf("OK") < 0)
            {
                return 8;
            }

            uartTxString("AT+MQTTPUB1=\"" + args.pub + "\",0,FALSE\r\n");
            tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);

            //判断指令返回参数
            if (tmp_str == null) return -9;
            else if (tmp_str.IndexOf("OK") < 0)
            {
                return 9;
            }

     

            // The DHCP setting is sent as its ENABLE or DISABLE text, and the static address
            // commands follow only for DISABLE.
            uartTxString("AT+NETDHCPEN=" + args.dhcp + "\r\n");
            tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);
            if (tmp_str == null) return -1;
            else if (tmp_str.IndexOf("OK") < 0)
            {
                return 11;
            }

            if (args.dhcp == "DISABLE")
            {
                uartTxString("AT+NETSTATICIP=" + args.staticip.Replace(".", ",") + "\r\n");
                tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);
                //判断指令返回参数
                if (tmp_str == null) return -1;
                if (tmp_str.IndexOf("OK") < 0)
                {
                    return 12;
                }

                uartTxString("AT+NETSTATICGW=" + args.staticgw.Replace(".", ",") + "\r\n");
                tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);
                //判断指令返回参数
                if (tmp_str == null) return -1;
                if (tmp_str.IndexOf("OK") < 0)
                {
                    return 13;
                }

                uartTxString("AT+NETSTATICMSK=" + args.staticmsk.Replace(".", ",") + "\r\n");
                tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);
                //判断指令返回参数
                if (tmp_str == null) return -1;
                if (tmp_str.IndexOf("OK") < 0)
                {
                    return 14;
                }

                uartTxString("AT+NETSTATICDNS=" + args.staticdns.Replace(".", ",") + "\r\n");
                tmp_str = uartRxLine(new string[2] { "OK", "ERROR" }, 2000);
                //判断指令返回参数
                if (tmp_str == null) return -1;
                if (tmp_str.IndexOf("OK") < 0)
                {
                    return 15;
                }


            }



                
			        // The switches are sent in the order uart1_lora, uart2_lora, uart1_net,
			        // uart2_net, net_lora, e.g.
			        // "AT+UTFLOWSW=DISABLE,DISABLE,ENABLE,DISABLE,DISABLE" when only RS232 to
			        // network is on.
			        uartTxString("AT+UTFLOWSW="+args.uart1_lora+","+args.uart2_lora+","+args.uart1_net+
                        "," + args.uart2_net+","+args.net_lora+"\r\n");
			        tmp_str=uartRxLine(new string[2]{"OK","ERROR"}, 2000);

			        //判断指令返回参数
			        if(tmp_str==null) return -1;
			        else if(tmp_str.IndexOf("OK")<0) 
			        {
				         return 16;
			        }

			   


			        //查询填写的参数是否被模块响应
			        tmp_str=envarment_check();

			        //如果有响应，则如实告知
			        if(tmp_str!="")
			        {
				        // This box appears before the method returns 0, so it is shown ahead of
				        // the completion message from the worker thread.
				        MessageBox.Show(tmp_str);
			        }

			        return 0;
        }
    }
}
