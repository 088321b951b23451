/*
 * DtuStub: stand-in for the DTU device (not the real firmware), so the program runs without one.
 * Usage: DtuStub <pty-path>  (one end of a socat pty pair; the program opens the other end).
 * AT lines are answered from a parameter store: query "AT+NAME=?", "AT+NAME?" or "AT+NAME=i?" ->
 * "+NAME:v1,v2\r\n\r\nOK\r\n"; set "AT+NAME=v1,v2" and actions "AT+NAME" -> "\r\nOK\r\n"; an unknown
 * command or a value the field formats refuse -> "\r\nERROR\r\n". The enter-config frame (the hex
 * value of UTINTOCMDFLG, sent without line end) -> "AT mode\r\n". "AT+LORACMD=IN" hands the link to
 * LoraModule until "AT+LORACMD=OUT\r\n"; "AT+BOOT" hands it to BootSide until the app runs again.
 * Further sides (e.g. the LAN discovery answer) implement StartSides in another part of this class
 * and read Store and LocalAddr(). Each command received is printed on stdout, one line each.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DtuStub
{
    public static partial class Program
    {
        //"AT"：AT 指令；"LORA"：LORA 模块二进制帧（LoraModule）；"BOOT"：bootloader 升级协议（BootSide）
        public static string mode = "AT";
        //参数名 -> 查询时给出的值（字符串带引号）；带序号的参数（公式）存为 "NAME=i" -> "i,\"…\""
        public static readonly Dictionary<string, string> Store = new Dictionary<string, string>();
        //参数名 -> 各字段格式，逗号分隔："$" 带引号字符串，"#" 十进制数，"b" 0-255，"h" 一个十六进制字节，
        //"x" 十六进制串（可空），"i" 序号 0-9，"e" ENABLE/DISABLE（也收 1/0），"A|B" 取值之一；"-" 只读
        static readonly Dictionary<string, string> spec = new Dictionary<string, string>();
        static Dictionary<string, string> factory, userDefault;
        static readonly List<byte> pending = new List<byte>();
        static Stream port;
        const string OK = "\r\nOK\r\n", ERR = "\r\nERROR\r\n";
        const string E = "DISABLE|ENABLE", T = "FALSE|TRUE", Q = "0|1|2", IP = "b,b,b,b";
        const string UART = "2400|4800|9600|14400|19200|28800|38400|57600|115200|128000|230400,8,1|2,NONE|ODD|EVEN|MARK|SPACE,#,#";

        //名称, 字段格式, 出厂值
        static readonly string[] table = {
            "UTVER", "-", "A700-SSL(02)-v1.0.0",
            "LORANETSTATE", "-", "1,1,1,1",
            "NETLOCIP", "-", "192,168,1,100,255,255,255,0,192,168,1,1,192,168,1,1",   //DHCP 得到的 ip,mask,gw,dns
            "UTWKMODE", "TCPC|MQTT|MQALI|MQONENET", "TCPC",
            "UTFLOWSW", E + "," + E + "," + E + "," + E + "," + E, "ENABLE,ENABLE,DISABLE,DISABLE,DISABLE",
            "UTINTOCMDFLG", "x", "3C2D3E",
            "UART1", UART, "115200,8,1,NONE,1024,50",
            "UART2", UART, "9600,8,1,NONE,1024,50",
            "ETHSOCKEN1", E, "ENABLE",
            "ETHCH1SP", "$,#", "\"192.168.1.10\",8086",
            "ETHCH1SERM", E, "DISABLE",
            "ETHCH1CACHT", "#", "100",
            "ETHCH1HTP", "#,x", "0,0D0A",
            "ETHCH1RGP", "DISABLE|CONN|DATA|BOTH,x", "DISABLE,0D0A",
            "ETHCH1STC", "#", "0",
            "ETHSOCKEN2", E, "DISABLE",
            "NETDHCPEN", E, "ENABLE",
            "NETSTATICIP", IP, "192,168,1,200",
            "NETSTATICMSK", IP, "255,255,255,0",
            "NETSTATICGW", IP, "192,168,1,1",
            "NETSTATICDNS", IP, "114,114,114,114",
            "MAC", "h,h,h,h,h,h", "02,00,00,00,00,01",
            "MQTTHOST", "$,#", "\"192.168.1.10\",1883",
            "MQTTUSER", "$", "\"user\"",
            "MQTTCLIENTID", "$", "\"dtu\"",
            "MQTTPWD", "$", "\"123456\"",
            "MQTTOPT", "#," + T, "60,FALSE",
            "MQTTSUB1", "$," + Q, "\"/dtu/down\",0",
            "MQTTPUB1", "$," + Q + "," + T, "\"/dtu/up\",0,FALSE",
            "UART1FMTLORAEN", "e", "DISABLE", "UART1FMTNETEN", "e", "DISABLE",
            "UART2FMTLORAEN", "e", "DISABLE", "UART2FMTNETEN", "e", "DISABLE",
            "LORAFMTUART1EN", "e", "DISABLE", "LORAFMTUART2EN", "e", "DISABLE", "LORAFMTNETEN", "e", "DISABLE",
        };

        static partial void StartSides();   //其他部分（另一个文件）在此启动

        static Program()
        {
            var t = table.ToList();
            foreach (string s in new[] { "UART1", "UART2", "LORA" })
                t.AddRange(new[] { s + "DJSONFMT", "$", "\"\"", s + "FORMULA", "i,$", "\"\"",
                    s + "DTJSONOPT", "TRIG_DISABLE|TRIG_LEN|TRIG_MB03,#,#", "TRIG_DISABLE,256,1000" });
            for (int i = 0; i < t.Count; i += 3)
            {
                spec[t[i]] = t[i + 1];
                if (t[i + 1].StartsWith("i,")) for (int k = 0; k < 10; k++) Store[t[i] + "=" + k] = k + "," + t[i + 2];
                else Store[t[i]] = t[i + 2];
            }
            factory = new Dictionary<string, string>(Store);
            userDefault = factory;
        }

        static void Main(string[] args)
        {
            port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 0);
            StartSides();
            byte[] buf = new byte[4096];
            int n;
            while ((n = port.Read(buf, 0, buf.Length)) > 0)
            {
                pending.AddRange(buf.Take(n));
                while (pending.Count > 0 && (mode == "LORA" ? Lora() : mode == "BOOT" ? Boot() : At())) { }
            }
        }

        //本机地址 {ip, mask, gw, dns}：DHCP 打开时为 DHCP 得到的，否则为静态设置
        public static string[] LocalAddr()
        {
            string v = Store["NETDHCPEN"] == "ENABLE" ? Store["NETLOCIP"] :
                string.Join(",", new[] { "NETSTATICIP", "NETSTATICMSK", "NETSTATICGW", "NETSTATICDNS" }.Select(k => Store[k]));
            string[] b = v.Split(',');
            return Enumerable.Range(0, 4).Select(i => string.Join(".", b.Skip(4 * i).Take(4))).ToArray();
        }

        //处理一条完整的 AT 行或进入配置模式的帧；没有则返回 false
        static bool At()
        {
            string text = Encoding.Latin1.GetString(pending.ToArray());
            byte[] flg = Convert.FromHexString(Store["UTINTOCMDFLG"]);
            int f = flg.Length > 0 ? text.IndexOf(Encoding.Latin1.GetString(flg), StringComparison.Ordinal) : -1;
            int nl = text.IndexOf('\n');
            if (f >= 0 && (nl < 0 || f < nl))
            {
                Console.WriteLine(Store["UTINTOCMDFLG"]);
                pending.RemoveRange(0, f + flg.Length);
                Send("AT mode\r\n");
                return true;
            }
            if (nl < 0) return false;
            Console.WriteLine(Encoding.UTF8.GetString(pending.GetRange(0, nl).ToArray()).TrimEnd('\r'));
            pending.RemoveRange(0, nl + 1);
            Send(Command(text.Substring(0, nl).TrimEnd('\r')));
            return true;
        }

        static string Command(string line)
        {
            int a = line.IndexOf("AT+");   //前面可能带有配置密码
            if (a < 0) return ERR;
            string c = line.Substring(a + 3);
            if (c.EndsWith("?"))
            {
                string[] p = c.TrimEnd('?').Split('=');   //"NAME"、"NAME=" 或 "NAME=i"
                string name = p[0], idx = p.Length > 1 ? p[1] : "", v;
                if (!spec.ContainsKey(name)) return ERR;
                if (spec[name].StartsWith("i,"))
                    v = idx == "" ? string.Join(",", Enumerable.Range(0, 10).Select(k => Store[name + "=" + k])) : Store.GetValueOrDefault(name + "=" + idx);
                else if (idx != "") return ERR;
                else if (name == "NETLOCIP")
                {
                    string[] l = LocalAddr();
                    v = $"\r\nip:{l[0]}\r\nmask:{l[1]}\r\ngw:{l[2]}\r\ndns:{l[3]}";
                }
                else v = Store[name];
                return v == null ? ERR : "+" + name + ":" + v + "\r\n" + OK;
            }
            int eq = c.IndexOf('=');
            string n = eq < 0 ? c : c.Substring(0, eq), val = eq < 0 ? null : c.Substring(eq + 1);
            if (val == null)
                switch (n)
                {
                    case "RSTSYS": case "QUITTRANS": case "UTRESET": return OK;
                    case "UTCFGSV": Load(factory); return OK;
                    case "UTCFGSV1": userDefault = new Dictionary<string, string>(Store); return OK;
                    case "UTCFGSV2": Load(userDefault); return OK;
                    case "BOOT": mode = "BOOT"; BootSide.Running = false; return OK;
                    default: return ERR;
                }
            if (n == "LORACMD")
            {
                if (val == "IN") mode = "LORA";
                return val == "IN" || val == "OUT" ? OK : ERR;
            }
            if (!spec.TryGetValue(n, out string s) || s == "-") return ERR;
            string[] t = s.Split(',');
            List<string> fl = Fields(val, t.Length);
            if (fl.Count != t.Length) return ERR;
            for (int i = 0; i < t.Length; i++)
            {
                if (t[i] == "e" && (fl[i] == "1" || fl[i] == "0")) fl[i] = fl[i] == "1" ? "ENABLE" : "DISABLE";
                if (!Fits(t[i], fl[i])) return ERR;
            }
            Store[t[0] == "i" ? n + "=" + fl[0] : n] = string.Join(",", fl);
            return OK;
        }

        //按逗号分成至多 n 个字段，引号内的逗号不分
        static List<string> Fields(string v, int n)
        {
            var f = new List<string>();
            bool q = false;
            int st = 0;
            for (int i = 0; i < v.Length; i++)
            {
                if (v[i] == '"') q = !q;
                else if (v[i] == ',' && !q && f.Count < n - 1)
                {
                    f.Add(v.Substring(st, i - st));
                    st = i + 1;
                }
            }
            f.Add(v.Substring(st));
            return f;
        }

        static bool Fits(string t, string x)
        {
            switch (t)
            {
                case "$": return x.Length >= 2 && x[0] == '"' && x[x.Length - 1] == '"';
                case "#": return x.Length > 0 && x.All(char.IsDigit);
                case "b": return x.Length > 0 && x.All(char.IsDigit) && int.Parse(x) < 256;
                case "h": return (x.Length == 1 || x.Length == 2) && x.All(Uri.IsHexDigit);
                case "x": return x.Length % 2 == 0 && x.All(Uri.IsHexDigit);
                case "i": return x.Length == 1 && char.IsDigit(x[0]);
                default: return (t == "e" ? E : t).Split('|').Contains(x);
            }
        }

        static void Load(Dictionary<string, string> d)
        {
            foreach (var kv in d) Store[kv.Key] = kv.Value;
        }

        //LORA 模式：收到 "AT+LORACMD=OUT\r\n" 回到 AT 模式，其余交给 LoraModule
        static bool Lora()
        {
            if (Encoding.Latin1.GetString(pending.ToArray()).Contains("AT+LORACMD=OUT\r\n"))
            {
                Console.WriteLine("AT+LORACMD=OUT");
                pending.Clear();
                mode = "AT";
                Send(OK);
                return false;
            }
            byte[] before = pending.ToArray();
            byte[] r = LoraModule.Feed(pending);
            if (pending.Count != before.Length)
                Console.WriteLine("LORA " + BitConverter.ToString(before, 0, before.Length - pending.Count).Replace('-', ' '));
            if (r != null) Write(r);
            return pending.Count != before.Length;
        }

        //BOOT 模式：交给 BootSide，应用程序再运行时回到 AT 模式
        static bool Boot()
        {
            int n = pending.Count;
            byte[] r = BootSide.Feed(pending);
            if (pending.Count != n) Console.WriteLine("BOOT " + (n - pending.Count) + " bytes");
            if (r != null) Write(r);
            if (BootSide.Running) mode = "AT";
            return pending.Count != n;
        }

        static void Send(string s) { Write(Encoding.Latin1.GetBytes(s)); }

        static void Write(byte[] b)
        {
            port.Write(b, 0, b.Length);
            port.Flush();
        }
    }
}
