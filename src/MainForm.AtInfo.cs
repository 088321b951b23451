/*
 * The AT command table (at_info) that the four parameter tabs show: each AT_Cmd box takes the rows
 * of its class ("通用参数", "串口参数", "TCP/UDP", "MQTT"). Rows are grouped in that class order,
 * because LoadAllParasTripItem_Click counts at_info indexes as UT, then UART, ETH, MQTT.
 * Kinds and choices follow what the wizards send; query "AT+NAME=?" -> "+NAME:v1,v2", set
 * "AT+NAME=v1,v2" with "str" fields quoted.
 */
namespace A600_4G_01_debugger
{
    public partial class MainForm
    {
        private AT_Cmd.at_cmd_info[] at_info_init()
        {
            string[] rsp = { "OK", "ERROR" };
            string[] sw = { "DISABLE", "ENABLE" };
            string[] qos = { "0", "1", "2" };
            string[] tf = { "FALSE", "TRUE" };
            AT_Cmd.at_cmd_info cmd(string name, string cls, string intro, string[] names, string[] types,
                string[][] para, string[] def, AT_Cmd.at_cmd_info.inq_cb_t cb = null)
            {
                return new AT_Cmd.at_cmd_info(name, "set inq", names, types, cls, intro, rsp, rsp, rsp,
                    inq_wait_time, set_wait_time, set_wait_time, para, def, cb, true, true);
            }
            const string UT = "通用参数", UART = "串口参数", ETH = "TCP/UDP", MQ = "MQTT";
            string[] uartNames = { "波特率", "数据位", "停止位", "校验位", "打包长度(单包最大长度bytes)", "打包时间(超时时间ms)" };
            string[] uartTypes = { "sel", "sel", "sel", "sel", "val", "val" };
            string[][] uartPara = {
                new[] { "2400", "4800", "9600", "14400", "19200", "28800", "38400", "57600", "115200", "128000", "230400" },
                new[] { "8" }, new[] { "1", "2" }, new[] { "NONE", "ODD", "EVEN", "MARK", "SPACE" }, null, null };
            string[] uartDef = { "115200", "8", "1", "NONE", "1024", "5" };
            return new AT_Cmd.at_cmd_info[]
            {
                cmd("UTWKMODE", UT, "工作模式", new[] { "工作模式" }, new[] { "sel" },
                    new[] { new[] { "TCPC", "MQTT", "MQALI", "MQONENET" } }, new[] { "TCPC" }),
                cmd("UTFLOWSW", UT, "数据流开关",
                    new[] { "RS232与LORA数据流开关", "RS485与LORA数据流开关", "RS232与网络数据流开关", "RS485与网络数据流开关", "LORA与网络数据流开关" },
                    new[] { "sel", "sel", "sel", "sel", "sel" }, new[] { sw, sw, sw, sw, sw },
                    new[] { "ENABLE", "ENABLE", "DISABLE", "DISABLE", "DISABLE" }),
                cmd("UTINTOCMDFLG", UT, "从其他模式进入配置模式的串口帧", new[] { "串口帧(HEX,最长16bytes)" }, new[] { "hex" },
                    new string[][] { null }, new[] { "3C2D3E" }, saveIntoCmdFlgWhenLoad),

                cmd("UART1", UART, "RS232串口参数", uartNames, uartTypes, uartPara, uartDef),
                cmd("UART2", UART, "RS485串口参数", uartNames, uartTypes, uartPara, uartDef),

                cmd("ETHSOCKEN1", ETH, "通道1连接使能", new[] { "通道1使能" }, new[] { "sel" }, new[] { sw }, new[] { "ENABLE" }),
                cmd("ETHCH1SP", ETH, "通道1服务器地址和端口", new[] { "服务器地址", "服务器端口" }, new[] { "str", "val" },
                    new string[][] { null, null }, new[] { "cloud.callatia.com", "8086" }),
                cmd("ETHCH1SERM", ETH, "通道1服务器模式", new[] { "服务器模式" }, new[] { "sel" }, new[] { sw }, new[] { "DISABLE" }),
                cmd("ETHCH1CACHT", ETH, "通道1缓存时间", new[] { "缓存时间(ms)" }, new[] { "val" }, new string[][] { null }, new[] { "100" }),
                cmd("ETHCH1HTP", ETH, "通道1心跳包", new[] { "心跳间隔(s,0为关闭)", "心跳数据(HEX)" }, new[] { "val", "hex" },
                    new string[][] { null, null }, new[] { "0", "0D0A" }),
                cmd("ETHCH1RGP", ETH, "通道1注册包", new[] { "发送方式", "注册包数据(HEX)" }, new[] { "sel", "hex" },
                    new[] { new[] { "DISABLE", "CONN", "DATA", "BOTH" }, null }, new[] { "DISABLE", "0D0A" }),
                cmd("ETHCH1STC", ETH, "通道1短连接时间", new[] { "短连接时间(s,0为关闭)" }, new[] { "val" }, new string[][] { null }, new[] { "0" }),
                cmd("ETHSOCKEN2", ETH, "通道2连接使能", new[] { "通道2使能" }, new[] { "sel" }, new[] { sw }, new[] { "DISABLE" }),
                cmd("NETDHCPEN", ETH, "DHCP使能", new[] { "DHCP开关" }, new[] { "sel" }, new[] { sw }, new[] { "ENABLE" }),

                cmd("MQTTHOST", MQ, "MQTT服务器地址和端口", new[] { "服务器地址", "服务器端口" }, new[] { "str", "val" },
                    new string[][] { null, null }, new[] { "cloud.callatia.com", "1883" }),
                cmd("MQTTUSER", MQ, "MQTT用户名", new[] { "用户名" }, new[] { "str" }, new string[][] { null }, new[] { "admin" }),
                cmd("MQTTCLIENTID", MQ, "MQTT客户端ID", new[] { "客户端ID" }, new[] { "str" }, new string[][] { null }, new[] { "dtu001" }),
                cmd("MQTTPWD", MQ, "MQTT密码", new[] { "密码" }, new[] { "str" }, new string[][] { null }, new[] { "123456" }),
                cmd("MQTTOPT", MQ, "MQTT连接选项", new[] { "心跳时间(s)", "清除会话" }, new[] { "val", "sel" },
                    new[] { null, tf }, new[] { "60", "FALSE" }),
                cmd("MQTTSUB1", MQ, "MQTT订阅主题1", new[] { "订阅主题", "服务质量(QoS)" }, new[] { "str", "sel" },
                    new[] { null, qos }, new[] { "/dtu/sub", "0" }),
                cmd("MQTTPUB1", MQ, "MQTT发布主题1", new[] { "发布主题", "服务质量(QoS)", "保留消息" }, new[] { "str", "sel", "sel" },
                    new[] { null, qos, tf }, new[] { "/dtu/pub", "0", "FALSE" }),
            };
        }
    }
}
