/*
 * Runs a bootloader update over a serial link through caller-supplied send and receive-line
 * delegates. Every command is text encrypted with boot_encrypt, and every reply line carries a
 * CRC16 trailer that getDecryptString checks before decoding with boot_decode. btbootStart loads
 * and size-checks the image, then on a worker thread runs the start callback, device_search,
 * device_sendCode when the search returns 1, and the end callback. While sending, the device asks
 * for packets by number and each answer is the matching 1026-byte slice of the image; a request
 * past the end switches to the finish handshake. nowPackIndex, stop_f and isUpdate are shared
 * between these steps and device_stopUpdate.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
namespace A600_4G_01_debugger
{
    class bootFromUart
    {
        /// <summary>
        /// Sends raw bytes to the device; every outgoing command and packet goes through it after
        /// encryption.
        /// </summary>
        private bootTxBytes_t bootTxBytes;
        /// <summary>
        /// Waits for one reply line ending in any of the given terminators within the given
        /// timeout, returning null on timeout, which every caller treats as no response.
        /// </summary>
        private bootRxLine_t uartRxLine;
        private UartControl uart;
        private FileStream stream;
        private Thread bootthread;


        public delegate int bootTxBytes_t(byte[] tx, int cnt);

        public delegate byte[] bootRxLine_t(byte[][] endflg, int outtime);


        private updatePackOkCb_t PackOkCb = null;
        public delegate void updatePackOkCb_t(int bytessent, int total);

        public stateOutputCb_t staOutputCb = null;
        public delegate void stateOutputCb_t(string info);

        public string binFileName = "";
        private App_string stringHandle = new App_string();
        /// <summary>
        /// Last packet number parsed from a "waiting packet N" reply; -1 means no packet request.
        /// </summary>
        int nowPackIndex = -1;
        byte[] codeData = null;

        /// <summary>
        /// Accepted bootloader identities, compared against the whole reply with the "waiting boot
        /// " prefix added.
        /// </summary>
        string[] bootVersions = new string[] {  "hc32f460-A700\r\n","hc32f460-A700-SSL(01)\r\n" };

        public bootFromUart(updatePackOkCb_t _PackOkCb, bootTxBytes_t txbts, bootRxLine_t rxline, UartControl _uart)
        {
            PackOkCb = _PackOkCb;
            bootTxBytes = txbts;
            uartRxLine = rxline;
            uart = _uart;
        }



        void messagebox_show(string msg)
        {
            if (MessageBox.Show(msg) == DialogResult.OK)
            {
                Thread.Sleep(1);
            }
        }

        void bootTxString(string str)
        {
            byte[] temp = Encoding.Default.GetBytes(str);
            // Encryption keeps the byte count, so the plain length is also the length sent.
            bootTxBytes(boot_encrypt(18, temp, temp.Length), temp.Length);
        }

        /// <summary>
        /// Rotates the whole buffer right by r bits as one bit string, the low bits of the last
        /// byte wrapping into the top of the first. Example with r=2 on {0x01,0x80}: lastc starts
        /// as 0x80, giving {0x00,0x60}.
        /// </summary>
        void turnr_bits(byte r, byte[] data, int len)
        {
            if (len == 0)
                return;
            r %= 8;
            if (r == 0)
                return;
            int i;
            byte lastc = data[len - 1];
            byte nowc;
            for (i = 0; i < len; i++)
            {
                nowc = data[i];
                data[i] = (byte)(lastc << (8 - r));
                data[i] |= (byte)(nowc >> r);
                lastc = nowc;
            }
        }

        /// <summary>
        /// Inverse of turnr_bits: rotates the whole buffer left by l bits. fc saves the original
        /// first byte because data[0] is overwritten before the last byte needs it; data[i+1] is
        /// still unmodified since the loop moves forward.
        /// </summary>
        void turnl_bits(byte l, byte[] data, int len)
        {
            if (len == 0)
                return;
            l %= 8;
            if (l == 0)
                return;

            byte nowc;
            byte lastc;
            byte fc = data[0];
            lastc = data[len > 1 ? 1 : 0];
            for (int i = 0; i < len; i++)
            {
                nowc = data[i];
                if (i == len - 1)
                    lastc = fc;
                else
                    lastc = data[i + 1];
                data[i] = (byte)(nowc << l);
                data[i] |= (byte)(lastc >> (8 - l));
            }
        }

        /// <summary>
        /// XORs with 0x55, rotates right by k1 then k2 bits, then XORs with 0x24. With key 18: k2 =
        /// 18 % 8 = 2 and k1 = 18 / 8 = 2, so the buffer turns right by 4 bits in total. The input
        /// array is changed in place as well as copied out.
        /// </summary>
        byte[] boot_encrypt(byte key, byte[] data, int len)
        {
            int i;
            byte[] tdata = new byte[len];
            byte k1 = key;
            byte k2 = (byte)(key % 8);
            for (i = 0; i < len; i++)
            {
                data[i] ^= 0x55;
            }
            // The loop divides at least once, so any key below 8 gives k1 = 0 and skips the first
            // rotation.
            do
            {
                k1 /= 8;
            }
            while (k1 > 7);
            turnr_bits(k1, data, len);
            turnr_bits(k2, data, len);


            for (i = 0; i < len; i++)
            {
                data[i] ^= 0x24;
                tdata[i] = data[i];
            }
            return tdata;
        }
        /// <summary>
        /// Undoes boot_encrypt by applying its steps in reverse order: XOR 0x24, rotate left by k2
        /// then k1, XOR 0x55. It also changes the input in place.
        /// </summary>
        byte[] boot_decode(byte key, byte[] data, int len)
        {
            int i;
            byte[] tdata = new byte[len];
            byte k1 = key;
            byte k2 = (byte)(key % 8);
            for (i = 0; i < len; i++)
            {
                data[i] ^= 0x24;
            }

            do
            {
                k1 /= 8;
            } while (k1 > 7);
            turnl_bits(k2, data, len);
            turnl_bits(k1, data, len);

            for (i = 0; i < len; i++)
            {
                data[i] ^= 0x55;
                tdata[i] = data[i];
            }

            return tdata;
        }

        /// <summary>
        /// Callers pass the line length minus its last two bytes, so len covers the payload plus a
        /// two-byte CRC. Example len 12: CRC16 over bytes 0 to 9 is compared with bytes 10 and 11,
        /// and only the first 10 bytes are decoded. A mismatch returns "error".
        /// </summary>
        private string getDecryptString(byte[] data, int len)
        {
            ushort crc1, crc2;
            if (len < 2) return "error";   //不足两字节的 CRC
            crc2 = stringHandle.CRC16(data, (ushort)(len - 2));
            // The CRC is stored low byte first.
            crc1 = data[len - 2];
            crc1 |= (ushort)(data[len - 1] << 8);
            if (crc1 != crc2) return "error";

            byte[] temp = boot_decode(18, data, len - 2);
            return stringFromBytes(temp);

        }

        /// <summary>
        /// "waiting packet 5\r\n" returns 5 and stores it in nowPackIndex; any "waiting boot ..."
        /// reply returns 0 without touching nowPackIndex; anything else returns -1.
        /// </summary>
        int getPackIndex(string  rxstring)
        {
            if (rxstring.IndexOf("waiting packet ") == 0)
            {
                rxstring = rxstring.Substring("waiting packet ".Length);
                int r=0;
                for (int i = 0; i < rxstring.Length; i++)
                {
                    if (rxstring[i] == '\r' && rxstring[i + 1] == '\n')
                    {
                        r = i;break;
                    }
                }
                // If no CR LF was found, r stays 0, the number text becomes empty, Convert throws,
                // and -1 is returned.
                try
                {
                    rxstring = rxstring.Substring(0, r);
                    int val = Convert.ToInt32(rxstring);

                    nowPackIndex = val;
                    return nowPackIndex;
                }
                catch
                {
                    return -1;
                }
            }
            else if (rxstring.IndexOf("waiting boot ") == 0)
            {
                return 0;
            }
            return -1;
        }
     


     
        /// <summary>
        /// Resends boot_state whenever a reply fails its CRC and stops on timeout. It returns 1 for
        /// a listed bootloader identity or any parsable waiting reply, and -1 otherwise.
        /// </summary>
        private int device_search()
        {
            if (staOutputCb != null) staOutputCb("获取产品信息...\r\n");
            while (true)
            {
                bootTxString("boot_state");
                byte[] data = uartRxLine(new byte[][] { new byte[] { 0x0d, 0x0a } }, 2000);
                if (data == null)
                {
                    if (staOutputCb != null) staOutputCb("设备响应超时，请重新开始！\r\n"); return -1;
                }

                string rxString = getDecryptString(data, data.Length - 2);
                if (rxString == "error") continue;
                if (rxString == "unknow\r\n")
                {
                    if (staOutputCb != null) staOutputCb("未知错误，请重新开始！\r\n"); return -1;
                }

                for (int i = 0; i < bootVersions.Length; i++)
                {
                    if (rxString == "waiting boot " + bootVersions[i])
                    {
                        if (staOutputCb != null) staOutputCb("获取到boot版本: " + bootVersions[i]);
                        return 1;
                    }
                }
                // Also accepts a "waiting boot" reply whose identity is not listed, since
                // getPackIndex returns 0 for it, so that case is reported as continuing an update.
                if (getPackIndex(rxString) >= 0)
                {
                    if (staOutputCb != null) staOutputCb("继续升级...\r\n");
                    return 1;
                }
                if (staOutputCb != null) staOutputCb("未知错误，请重新开始！\r\n"); return -1;
            }
        }

        bool stop_f = false;
        /// <summary>
        /// Has effect only during device_sendCode, which checks stop_f once per received line, so
        /// stopping waits for the next reply or timeout.
        /// </summary>
        public void device_stopUpdate() { if (isUpdate) stop_f = true; }

        bool isUpdate = false;
        private string stringFromBytes(byte[] bytes)
        {
            return Encoding.Default.GetString(bytes);
        }

        delegate void invokeer_t();
        /// <summary>
        /// Formats each byte as two hex digits plus a space, e.g. {0x0A,0xFF} becomes "0A FF ", and
        /// appends the text through Invoke on the box's owning thread.
        /// </summary>
        private void appendBytes(TextBox box, byte[] append)
        {
            string str = "";
            for (int i = 0; i < append.Length; i++)
            {
                if (append[i] > 0x0f)
                    str += append[i].ToString("X") + " ";
                else
                    str += "0" + append[i].ToString("X") + " ";
            }
            box.Invoke(new invokeer_t(delegate
            {
                box.AppendText(str);
            }));
        }
        /// <summary>
        /// Sends boot_now, then answers each packet request until the device asks past the end of
        /// codeData, the finish handshake succeeds, a read times out, or a stop is requested. Lines
        /// that fail the CRC or are not packet requests are ignored.
        /// </summary>
        private bool device_sendCode()
        {
            if (binFileName == "" || codeData == null)
            {
                messagebox_show("请选择bin文件！"); return false;
            }
            isUpdate = true;
            bootTxString("boot_now");
            while (true)
            {
                if (stop_f)
                {
                    stop_f = false; break;
                }
                byte[] data = uartRxLine(new byte[][] { new byte[] { 0x0d, 0x0a } }, 2000);
                if (data == null)
                {
                    if (staOutputCb != null) staOutputCb("升级失败，设备响应超时，请重试！\r\n");
                    break;
                }
                string rxString = getDecryptString(data, data.Length - 2);
                if (rxString == "error") continue;
                if (rxString == "unknow\r\n") continue;
                nowPackIndex = -1;   //不是包请求（waiting packet N）时保持 -1，不沿用上一包或上次升级的包号
                getPackIndex(rxString);
                if (nowPackIndex != -1)
                {
                    byte[] thispackBytes = new byte[1024 + 2];
                    byte[] txpackBytes;
                    // Packet N starts at byte N*1026; for a 3078-byte file, requests 0 to 2 send
                    // data and request 3 starts the finish handshake.
                    if (nowPackIndex * 1026 < codeData.Length)
                    {
                        // The slice is always full because btbootStart only accepts lengths that
                        // are multiples of 1026. A fresh buffer is encrypted so that codeData
                        // itself is never scrambled.
                        stringHandle.bytesCopy(thispackBytes, codeData, nowPackIndex * 1026, 1024 + 2);
                        txpackBytes = boot_encrypt(18, thispackBytes, 1024 + 2);
                        bootTxBytes(txpackBytes, 1026);
                        Thread.Sleep(1);
                        if (staOutputCb != null) staOutputCb(".");
                        // Progress reports the bytes before this packet, so at finish it equals
                        // the total.
                        if (PackOkCb != null)
                            PackOkCb(nowPackIndex * 1026, codeData.Length);
                    }
                    else
                    {
                        // Repeats boot_finish until the reply is "finish\r\n"; a timeout leaves
                        // through both loops and returns false.
                        while (true)
                        {
                            bootTxString("boot_finish");
                            data = uartRxLine(new byte[][] { new byte[] { 0x0d, 0x0a } }, 2000);
                            if (data == null) { if (staOutputCb != null) staOutputCb("升级失败，设备响应超时，请重试！\r\n"); break; }
                            rxString = getDecryptString(data, data.Length - 2);
                            if (rxString == "finish\r\n")
                            {
                                if (staOutputCb != null) staOutputCb("\r\n升级完成！\r\n");
                                if (PackOkCb != null)
                                    PackOkCb(nowPackIndex * 1026, codeData.Length);
                                isUpdate = false; return true;
                            }
                        }
                        break;
                    }
                }
            }
            isUpdate = false;
            return false;
        }

        public EventCb_t btbootStart_cbs=null;
        public EventCb_t btbootStart_cbe=null;
        public delegate void EventCb_t();

        /// <summary>
        /// Validates and reads the whole image on the calling thread, then runs the device exchange
        /// on a new thread. The start and end callbacks run on that thread, and the end callback
        /// runs whether or not the search succeeded.
        /// </summary>
        public void btbootStart()
        {
            if (!uart.port.IsOpen)
            {
                messagebox_show("串口将被直接打开，请留意端口号或端口参数！");
            }
            if (binFileName == "")
            {
                messagebox_show("文件名为空！");
                return;
            }
            try
            {
                stream = new FileStream(binFileName, FileMode.Open, FileAccess.Read);
                if (stream.Length % 1026 != 0)
                {
                    stream.Close();
                    messagebox_show("bin文件非法！");
                    return;
                }
                // 870048 is 848 packets of 1026 bytes.
                if (stream.Length > 870048)
                {
                    stream.Close();
                    messagebox_show("bin文件太大，超出设备容量！");
                    return;
                }

                codeData = new byte[stream.Length];
                stream.Read(codeData, 0, codeData.Length);
                stream.Close();
                stream.Dispose();
            }
            catch
            {
                if (stream != null) stream.Close();
                messagebox_show("请先选择正确的bin文件！");
                return;
            }
            bootthread = new Thread(new ThreadStart(delegate
            {
                if (btbootStart_cbs != null)
                {
                    btbootStart_cbs();
                }
                Thread.Sleep(20);
                if (device_search() == 1)
                {
                    device_sendCode();
                }
                if (btbootStart_cbe != null)
                {
                    btbootStart_cbe();
                }
            }));
            bootthread.Start();
        }

        /// <summary>
        /// Sends boot_runapp on a worker thread and reports only the two recognised replies; any
        /// other reply produces no message.
        /// </summary>
        public void bootRunApp()
        {
            if (!uart.port.IsOpen)
            {
                messagebox_show("串口将被直接打开，请留意端口号或端口参数！");
            }

            Thread t = new Thread(new ThreadStart(delegate
         {
             bootTxString("boot_runapp");
             byte[] data = uartRxLine(new byte[][] { new byte[] { 0x0d, 0x0a } }, 1000);
             if (data == null)
             {
                 if (staOutputCb != null) staOutputCb("设备响应超时，请重试！\r\n"); return;
             }

             string rxString = getDecryptString(data, data.Length - 2);
             if (rxString == "gotoApp\r\n")
             {
                 if (staOutputCb != null) staOutputCb("App运行成功！\r\n");
             }
             else if (rxString == "badApp\r\n")
             {
                 if (staOutputCb != null) staOutputCb("App运行失败!\r\nApp已损坏，请升级后使用！\r\n");
             }


         }));
            t.Start();
        }

        /// <summary>
        /// Queries boot_state once, with no retry on a CRC failure.
        /// </summary>
        public void btbootDtuState()
        {
            if (!uart.port.IsOpen)
            {
                messagebox_show("串口将被直接打开，请留意端口号或端口参数！");
            }

            Thread t = new Thread(new ThreadStart(delegate
         {
             bootTxString("boot_state");
             byte[] data = uartRxLine(new byte[][] { new byte[] { 0x0d, 0x0a } }, 1000);
             if (data == null)
             {
                 if (staOutputCb != null) staOutputCb("设备响应超时，请重试！\r\n"); return;
             }

             int r = -1;
             string rxString = getDecryptString(data, data.Length - 2);
             if (rxString == "error") { if (staOutputCb != null) staOutputCb("设备响应错误，请重试！\r\n"); return; }
             if (rxString == "unknow\r\n") { if (staOutputCb != null) staOutputCb("设备响应错误，请重试！\r\n"); return; }
             r = getPackIndex(rxString);
             // r is 0 for any "waiting boot" reply or a request for packet 0, and positive when a
             // later packet is awaited.
             if (r == 0)
             {
                 if (staOutputCb != null) staOutputCb("设备就绪中，可开始升级\r\n");
             }
             if (r > 0)
             {
                 if (staOutputCb != null) staOutputCb("等待下一包数据中，请开始升级\r\n");
             }
             if (r < 0)
             {
                 if (staOutputCb != null) staOutputCb("设备响应错误，请重试！\r\n");
             }


         }));
            t.Start();
        }
    }
}
