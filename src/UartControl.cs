/* UartControl: the serial port of the main window. It runs the port group (port, baud rate, data bits,
   stop bits, parity, open/close button), sends bytes and text, and reads the port on a thread of its own
   (Mono never raises SerialPort.DataReceived). Each chunk received goes to g_rcv_cb and into the buffer
   that RxLine/RxBytesLine/RxBytesLen wait on. It writes neither log box: MainForm's uartTx* wrappers
   and uart_rcv_cb do that. ControlUpdate sets controls from any thread. */
using System;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace A600_4G_01_debugger
{
    /// <summary>
    /// Owns one SerialPort, one receive thread and a shared receive buffer; the port group's
    /// events, the Tx* senders and the Rx* waiters all reach the port through openPort, and
    /// openLock keeps two callers from opening it at once.
    /// </summary>
    public class UartControl
    {
        /// <summary>
        /// The array passed is the receive thread's reusable 4096-byte buffer, so only the first
        /// cnt entries are valid, and the next read overwrites them.
        /// </summary>
        public delegate void dataRcvBytes_cb_t(byte[] bytes, int cnt);

        public SerialPort port = new SerialPort();
        /// <summary>
        /// Runs on the receive thread, not the UI thread, after the chunk has already been appended
        /// to rcvBuf.
        /// </summary>
        public dataRcvBytes_cb_t g_rcv_cb;      //每收到一段数据调用一次
        public TextBox txBox;                   //发送日志框
        public TextBox rcvBox;                  //接收日志框

        private ComboBox combCom, combBaud, combData, combStop, combParity;
        private Button btOpen;
        private string comName = "";            //端口名，工作线程打开串口时使用
        private readonly object openLock = new object();
        private Thread rxThread;
        private volatile bool rxStop;
        /// <summary>
        /// Also serves as the monitor: the receive thread pulses it after appending, and rxWait
        /// waits on it, so every access holds its lock.
        /// </summary>
        private readonly List<byte> rcvBuf = new List<byte>();   //等待 Rx* 取走的接收数据
        private ControlUpdate update = new ControlUpdate();
        //顺序与 System.IO.Ports.Parity 的取值一致
        private static readonly string[] parityNames = { "无校验", "奇校验", "偶校验", "MARK", "SPACE" };

        public UartControl(ComboBox _combCom, ComboBox _combBaud, ComboBox _combData, ComboBox _combStop, ComboBox _combParity, Button _btSearchDev)
        {
            combCom = _combCom; combBaud = _combBaud; combData = _combData; combStop = _combStop; combParity = _combParity;
            btOpen = _btSearchDev;
            // With this timeout, Read throws TimeoutException regularly, and the read loop
            // re-checks rxStop each time.
            port.ReadTimeout = 100;   //接收线程每 100ms 检查一次串口是否已关闭
            //选项由这里填写；设计器已填写时不再重复
            fillItems(combBaud, new string[] { "2400", "4800", "9600", "14400", "19200", "28800", "38400", "57600", "115200", "128000", "230400" }, "115200");
            fillItems(combData, new string[] { "5", "6", "7", "8" }, "8");
            fillItems(combStop, new string[] { "1", "2" }, "1");
            fillItems(combParity, parityNames, "无校验");
            listPorts();
            foreach (ComboBox c in new ComboBox[] { combCom, combBaud, combData, combStop, combParity })
            {
                c.SelectedIndexChanged += setParas;
                // TextChanged is hooked as well, so a value typed by hand, such as a baud rate not
                // in the list, still reaches the port.
                c.TextChanged += setParas;
            }
            // Applies the default selections once, so the port has settings before any box
            // changes.
            setParas(null, null);
            combCom.DropDown += (s, e) => listPorts();
            //打开状态下换端口：关闭旧端口，打开新端口
            combCom.SelectionChangeCommitted += (s, e) =>
            {
                comName = combCom.SelectedItem.ToString();
                if (port.IsOpen) { closePort(); openWithMsg(); }
            };
            btOpen.Text = "打开串口";
            btOpen.Click += (s, e) => { if (port.IsOpen) closePort(); else openWithMsg(); };
            //退出（Environment.Exit）前停接收线程：线程停在串口读中时 Mono 的退出等不到它而不结束
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stopRx();
        }

        private void fillItems(ComboBox c, string[] items, string def)
        {
            if (c.Items.Count == 0) c.Items.AddRange(items);
            c.SelectedIndex = Math.Max(0, c.Items.IndexOf(def));
        }

        //刷新端口列表，保留当前选择
        private void listPorts()
        {
            string cur = combCom.Text;
            combCom.Items.Clear();
            combCom.Items.AddRange(SerialPort.GetPortNames());
            if (combCom.Items.Contains(cur)) combCom.SelectedItem = cur;
            else if (cur == "" && combCom.Items.Count > 0) combCom.SelectedIndex = 0;
            else combCom.Text = cur;
        }

        //端口参数框改变：参数立即用于串口（已打开时立即生效）
        private void setParas(object sender, EventArgs e)
        {
            if (combCom.Text != "") comName = combCom.Text;
            try
            {
                port.BaudRate = Convert.ToInt32(combBaud.Text);
                port.DataBits = Convert.ToInt32(combData.Text);
            }
            catch { }   //波特率正在输入中
            port.StopBits = combStop.Text == "2" ? StopBits.Two : StopBits.One;
            // IndexOf gives -1 for unknown text, which is clamped to 0 (Parity.None); "偶校验" at
            // index 2 becomes Parity.Even because the array order matches the enum.
            port.Parity = (Parity)Math.Max(0, Array.IndexOf(parityNames, combParity.Text));
        }

        private string openPort()
        {
            lock (openLock)
            {
                // An already open port returns null like a success, so TxBytes can call this
                // before every send.
                if (port.IsOpen) return null;
                try
                {
                    port.PortName = comName;
                    port.Open();
                }
                catch (Exception ex) { return ex.Message; }
                // Drops bytes left over from an earlier session before the new thread starts
                // filling the buffer.
                lock (rcvBuf) rcvBuf.Clear();
                rxStop = false;
                rxThread = new Thread(rcvThread);
                rxThread.IsBackground = true;
                // The thread is handed the stream captured now, so after a close and reopen the
                // old thread keeps the old stream and ends on its failure instead of reading the
                // new port.
                rxThread.Start(port.BaseStream);
            }
            // Runs after the lock is released, because UpdateText may wait on the UI thread.
            update.UpdateText(btOpen, "关闭串口");
            return null;
        }

        private void openWithMsg()
        {
            string err = openPort();
            if (err != null) MessageBox.Show("串口打开失败：" + err);
        }

        //先停接收线程再关闭：线程仍在读旧句柄时重新打开，句柄号可能被新串口复用
        private void closePort()
        {
            stopRx();
            try { port.Close(); } catch { }
            update.UpdateText(btOpen, "打开串口");
        }

        private void stopRx()
        {
            rxStop = true;
            // Join is skipped on the receive thread itself, for example when g_rcv_cb closes the
            // port, since a thread cannot wait for itself; the 500 ms bound means this can return
            // before the thread has ended.
            if (rxThread != null && rxThread != Thread.CurrentThread) rxThread.Join(500);
        }

        //接收线程：读到的数据先放入缓冲区，再交给 g_rcv_cb；串口关闭后流失效，线程结束
        private void rcvThread(object o)
        {
            Stream s = (Stream)o;
            byte[] buf = new byte[4096];
            while (!rxStop)
            {
                int n;
                try { n = s.Read(buf, 0, buf.Length); }
                catch (TimeoutException) { continue; }
                catch { return; }
                // A zero-byte read sleeps briefly so the loop does not spin.
                if (n <= 0) { Thread.Sleep(10); continue; }
                lock (rcvBuf)
                {
                    for (int i = 0; i < n; i++) rcvBuf.Add(buf[i]);
                    // Wakes every waiting rxWait, and each one re-checks its own end condition.
                    Monitor.PulseAll(rcvBuf);
                }
                // Called outside the lock, so a slow handler does not hold up the Rx* waiters.
                if (g_rcv_cb != null) g_rcv_cb(buf, n);
            }
        }

        //发送；串口未打开时先按端口组的设置打开。发送前丢弃之前未取走的接收数据，
        //之后的 Rx* 只看到本次发送之后到达的响应。返回发送的字节数（失败为 0）
        public int TxBytes(byte[] bytes, int offset, int cnt)
        {
            // Returns 0 both when the port cannot be opened and when the write throws.
            if (openPort() != null) return 0;
            // Clearing happens before the write, so a reply that arrives right after it is kept.
            lock (rcvBuf) rcvBuf.Clear();
            try { port.Write(bytes, offset, cnt); }
            catch { return 0; }
            return cnt;
        }

        public int TxString(string str)
        {
            // Encoding.Default is the system code page; RxLine decodes with the same encoding.
            byte[] b = Encoding.Default.GetBytes(str);
            return TxBytes(b, 0, b.Length);
        }

        //在缓冲区中从 from 起查找 f，返回位置或 -1
        private static int find(byte[] b, byte[] f, int from)
        {
            // The loop stops while the pattern still fits: with b of length 5 and f of length 2, i
            // runs from 0 to 3.
            for (int i = Math.Max(0, from); i + f.Length <= b.Length; i++)
            {
                int j = 0;
                while (j < f.Length && b[i + j] == f[j]) j++;
                if (j == f.Length) return i;
            }
            return -1;
        }

        //等待 endOf 在已收数据中找到结束位置（字节数），取走并返回这些字节；
        //超时返回 null，或 takeAll 时取走并返回已收到的全部数据
        private byte[] rxWait(Func<byte[], int> endOf, int timeout, bool takeAll)
        {
            // The deadline is fixed once, and each wake recomputes the time left, so the total
            // wait stays within timeout however many chunks arrive.
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            lock (rcvBuf)
            {
                while (true)
                {
                    // Takes a fresh snapshot each time, so endOf rescans the whole buffer after
                    // every chunk.
                    byte[] b = rcvBuf.ToArray();
                    int n = endOf(b);
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    // Monitor.Wait releases the lock while waiting, which lets the receive thread
                    // append.
                    if (n < 0 && left > 0) { Monitor.Wait(rcvBuf, left); continue; }
                    if (n < 0)
                    {
                        if (!takeAll) return null;
                        n = b.Length;
                    }
                    // Only the consumed prefix is removed; anything after it stays for the next
                    // Rx* call.
                    rcvBuf.RemoveRange(0, n);
                    Array.Resize(ref b, n);
                    return b;
                }
            }
        }

        //接收到含有任一结束标志的那一行（含行尾 \n）为止；超时返回已收到的内容，无数据为 ""
        public string RxLine(string[] endflg, int timeout)
        {
            byte[] r = rxWait(b =>
            {
                int best = -1;
                foreach (string f in endflg)
                {
                    byte[] fb = Encoding.Default.GetBytes(f);
                    int i = find(b, fb, 0);
                    if (i < 0) continue;
                    // The newline search starts at the flag's last byte, so a flag ending in \n is
                    // its own line end. For "OK\r\n" with flag "OK": i=0, the search starts at 1,
                    // finds \n at 3, and 4 bytes are taken.
                    int e = find(b, new byte[] { 0x0a }, i + fb.Length - 1);
                    // When several flags match, the earliest line end wins.
                    if (e >= 0 && (best < 0 || e < best)) best = e;
                }
                return best < 0 ? -1 : best + 1;
            }, timeout, true);
            // takeAll is true here, so a timeout returns everything received, and an empty buffer
            // gives "".
            return Encoding.Default.GetString(r);
        }

        //接收到任一结束标志（含标志本身）为止；超时返回 null
        public byte[] RxBytesLine(byte[][] endflg, int timeout)
        {
            return rxWait(b =>
            {
                int best = -1;
                foreach (byte[] f in endflg)
                {
                    int i = find(b, f, 0);
                    // The earliest flag end is kept. With flags {0D} and {AA 55} and buffer AA 55
                    // 0D, the ends are 3 and 2, so 2 bytes (AA 55) are returned.
                    if (i >= 0 && (best < 0 || i + f.Length < best)) best = i + f.Length;
                }
                return best;
            }, timeout, false);
        }

        //接收正好 len 个字节；超时返回 null
        public byte[] RxBytesLen(int len, int timeout)
        {
            // Bytes beyond len stay in the buffer for the next call.
            return rxWait(b => b.Length >= len ? len : -1, timeout, false);
        }

        //清除已收数据和接收框
        public void rcvDataDelete()
        {
            lock (rcvBuf) rcvBuf.Clear();
            // Only the receive box is cleared; txBox is left unchanged.
            update.UpdateText(rcvBox, "");
        }

        //从任何线程设置控件
        public class ControlUpdate
        {
            //子控件窗口未建时（Mono 下其 InvokeRequired 为 false）经已有窗口的父控件转到 UI 线程，同 .NET
            private void run(Control c, Action a)
            {
                while (!c.IsHandleCreated && c.Parent != null) c = c.Parent;
                // Invoke is synchronous, so the calling thread continues only after the UI thread
                // has run the action.
                if (c.InvokeRequired) c.Invoke(a);
                else a();
            }
            public void UpdateText(Control c, string text) { run(c, () => c.Text = text); }
            public void AppendText(TextBox box, string text) { run(box, () => box.AppendText(text)); }
            public void ProgressUpdate(ProgressBar bar, int value) { run(bar, () => bar.Value = value); }
            public void ControlEn(Control c, bool en) { run(c, () => c.Enabled = en); }
            public void scrollBarEn(TextBox box, ScrollBars bars) { run(box, () => box.ScrollBars = bars); }
            public void FormClose(Form form) { run(form, () => form.Close()); }
        }
    }
}
