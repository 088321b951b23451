/*
 * BootSide: stand-in for the DTU's bootloader (not the real firmware). After "AT+BOOT" the core hands
 * it the received bytes; it speaks src/bootFromUart.cs's protocol from the device side. Requests are
 * encrypted with key 18 and carry no terminator: "boot_state", "boot_now", "boot_finish", "boot_runapp"
 * and 1026-byte packets (1024 bytes of code + their CRC-16/MODBUS, low byte first). Replies are
 * encrypted text + CRC-16/MODBUS of the encrypted text (low byte first) + "\r\n":
 * "waiting boot hc32f460-A700-SSL(01)\r\n", "waiting packet N\r\n", "finish\r\n", "gotoApp\r\n",
 * "badApp\r\n", "unknow\r\n". A bad packet is asked for again, three bad ones in a row end with "unknow".
 * The received code is kept in memory; the app runs only when a whole image was taken and finished.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DtuStub
{
    public static class BootSide
    {
        const int SHIFT = 4;   //密钥 18：循环移位 18/8 + 18%8 位
        const int PACK = 1026;
        static readonly string[] words = { "boot_state", "boot_now", "boot_finish", "boot_runapp" };

        //true: 应用程序在运行（上电时如此）；false: 在 boot 模式。核心收到 AT+BOOT 时置 false，
        //每次 Feed 之后为 true 即离开 boot 模式
        public static bool Running = true;

        static List<byte> image = new List<byte>();   //已收到的代码（每包 1024 字节）
        static bool appOk = true;                     //上电时的应用程序是完整的
        static int next = -1;                         //升级中等待的包号，-1 不在升级中
        static int bad = 0;                           //同一包连续出错次数

        //从 pending 取走一个完整请求并返回应答；请求还不完整时返回 null
        public static byte[] Feed(List<byte> pending)
        {
            foreach (string w in words)
            {
                if (pending.Count < w.Length || Encoding.ASCII.GetString(Decode(pending.Take(w.Length).ToArray())) != w)
                    continue;
                pending.RemoveRange(0, w.Length);
                return Reply(Command(w));
            }
            if (next >= 0)
            {
                if (pending.Count < PACK) return null;
                byte[] p = Decode(pending.Take(PACK).ToArray());
                pending.RemoveRange(0, PACK);
                if (Crc16(p, 1024) == (p[1024] | p[1025] << 8))
                {
                    image.AddRange(p.Take(1024));
                    next++;
                    bad = 0;
                }
                else if (++bad >= 3)
                {
                    bad = 0;
                    return Reply("unknow\r\n");
                }
                return Reply("waiting packet " + next + "\r\n");
            }
            if (pending.Count < words.Max(x => x.Length)) return null;
            pending.Clear();
            return Reply("unknow\r\n");
        }

        static string Command(string w)
        {
            switch (w)
            {
                case "boot_state":
                    return next >= 0 ? "waiting packet " + next + "\r\n" : "waiting boot hc32f460-A700-SSL(01)\r\n";
                case "boot_now":
                    if (next < 0)
                    {
                        next = 0;
                        bad = 0;
                        image.Clear();
                        appOk = false;
                    }
                    return "waiting packet " + next + "\r\n";
                case "boot_finish":
                    appOk = next > 0 && image.Count == next * 1024;
                    next = -1;
                    return "finish\r\n";
                default:   //boot_runapp
                    if (next >= 0 || !appOk) return "badApp\r\n";
                    Running = true;
                    return "gotoApp\r\n";
            }
        }

        //加密文字，后接密文的 CRC16（低字节在前）和 \r\n
        static byte[] Reply(string text)
        {
            byte[] e = Encode(Encoding.ASCII.GetBytes(text));
            ushort crc = Crc16(e, e.Length);
            return e.Concat(new byte[] { (byte)crc, (byte)(crc >> 8), 0x0d, 0x0a }).ToArray();
        }

        //bootFromUart 的 boot_encrypt：异或 0x55，整体循环右移 k1、k2 位，异或 0x24
        static byte[] Encode(byte[] d)
        {
            d = d.Select(b => (byte)(b ^ 0x55)).ToArray();
            d = Rotate(d, SHIFT);
            return d.Select(b => (byte)(b ^ 0x24)).ToArray();
        }

        static byte[] Decode(byte[] d)
        {
            d = d.Select(b => (byte)(b ^ 0x24)).ToArray();
            d = Rotate(d, 8 * d.Length - SHIFT);
            return d.Select(b => (byte)(b ^ 0x55)).ToArray();
        }

        //把整段数据当作一个位串循环右移 r 位
        static byte[] Rotate(byte[] d, int r)
        {
            int n = d.Length * 8;
            byte[] o = new byte[d.Length];
            for (int i = 0; i < n; i++)
            {
                int s = ((i - r) % n + n) % n;
                if ((d[s / 8] & (0x80 >> (s % 8))) != 0) o[i / 8] |= (byte)(0x80 >> (i % 8));
            }
            return o;
        }

        //CRC-16/MODBUS
        static ushort Crc16(byte[] d, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= d[i];
                for (int j = 0; j < 8; j++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }
}
