/*
 * Event handlers for the serial send panel and the firmware upgrade panel. A manual or timed send
 * takes the text in manSendBox and sends it as ASCII through uartTxString. In hex mode the text
 * must first pass strHandle.DetectHex, and is then converted to bytes and sent through
 * uartTxBytes; both paths add to the shared manSendCnt total. mainSendTimer repeats the same send
 * and is armed by checkBox1. For upgrades, button8 sends a stored entry frame and then AT+BOOT,
 * while buttons 6, 7 and 9 share one lazily created bootFromUart instance wired to this form's
 * send, receive, progress and status callbacks. Worker threads and timer callbacks touch controls
 * only through the update helper.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
namespace A600_4G_01_debugger
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sends the box content once, and only when the port is open. In hex mode the text must
        /// pass DetectHex with the spaced-format flag true; if it fails, a message is shown,
        /// nothing is sent and the counter is unchanged.
        /// </summary>
        private void btManSend_Click(object sender, EventArgs e)
        {
            if (uart.port.IsOpen == false)
            {
                messagebox_show("请先打开串口！");
            }
            else
            {
                if (sendHexChkBox.Checked == true)
                {
                    if (strHandle.DetectHex(manSendBox.Text, true) == true)
                    {
                        byte[] cmd = strHandle.HexStringToBytes(manSendBox.Text, true);
                        uartTxBytes(cmd, cmd.Length);
                        // manSendCnt is a running total shared with mainSendTimer_cb and reset
                        // only by button2_Click.
                        manSendCnt += cmd.Length;
                        labelManSendCnt.Text = "发送字节数：" + manSendCnt.ToString();
                    }
                    else
                    {
                        messagebox_show("要发送的内容含有非HEX字符，每两个HEX字符空一格！");
                    }
                }
                else
                {
                    // In ASCII mode the total grows by whatever uartTxString returns for this
                    // text.
                    manSendCnt += uartTxString(manSendBox.Text);
                    labelManSendCnt.Text = "发送字节数：" + manSendCnt.ToString();
                }
            }
        }
        /// <summary>
        /// Converts the box in place when the mode flips, so the same data stays visible: checking
        /// turns ASCII into spaced hex, unchecking decodes it back. The Text assignment also raises
        /// manSendBox_TextChanged, which regroups the hex when the box is checked.
        /// </summary>
        private void sendHexChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sendHexChkBox.Checked == true)
            {
                manSendBox.Text = strHandle.ASCIIStringToHexString(manSendBox.Text, true);
            }
            else
            {
                manSendBox.Text = strHandle.HexStringToASCIIString(manSendBox.Text, true);
            }
        }
        /// <summary>
        /// Double-click conversion for the receive log. Yes encodes the text with the false format
        /// flag. No first tries to decode it as hex in the false format, then in the spaced (true)
        /// format, and leaves it unchanged if neither check passes. Cancel does nothing.
        /// </summary>
        private void txtRxLog_DoubleClick(object sender, EventArgs e)
        {
            TextBox tBox = sender as TextBox;
            DialogResult result = MessageBox.Show("注意！\r\n\r\n当前将执行以下操作：\r\n" +
                                      "1、点击“是”按钮，将输入的文本转换为HEX模式的数据。\r\n" +
                                      "2、点击“否”按钮，将当前视为HEX数据，转换为ASCII字符串，如果此文本不符合HEX规范，不作任何转换。\r\n" +
                                      "3、点击“取消”按钮，不作任何转换。",
                                      "格式转换提示",
                                      MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                tBox.Text = strHandle.ASCIIStringToHexString(tBox.Text, false);
            }
            if (result == DialogResult.No)
            {
                if (strHandle.DetectHex(tBox.Text, false) == true)
                {
                    tBox.Text = strHandle.HexStringToASCIIString(tBox.Text, false);
                }
                else
                {
                    if (strHandle.DetectHex(tBox.Text, true) == true)
                    {
                        tBox.Text = strHandle.HexStringToASCIIString(tBox.Text, true);
                    }
                }
            }
        }
        /// <summary>
        /// Same Yes/No/Cancel conversion as txtRxLog_DoubleClick, applied to whichever TextBox
        /// raised the event.
        /// </summary>
        private void txtTxLog_DoubleClick(object sender, EventArgs e)
        {
            TextBox tBox = sender as TextBox;
            DialogResult result = MessageBox.Show("注意！\r\n\r\n当前将执行以下操作：\r\n" +
                                      "1、点击“是”按钮，将输入的文本转换为HEX模式的数据。\r\n" +
                                      "2、点击“否”按钮，将当前视为HEX数据，转换为ASCII字符串，如果此文本不符合HEX规范，不作任何转换。\r\n" +
                                      "3、点击“取消”按钮，不作任何转换。",
                                      "格式转换提示",
                                      MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                tBox.Text = strHandle.ASCIIStringToHexString(tBox.Text, false);
            }
            if (result == DialogResult.No)
            {
                if (strHandle.DetectHex(tBox.Text, false) == true)
                {
                    tBox.Text = strHandle.HexStringToASCIIString(tBox.Text, false);
                }
                else
                {
                    if (strHandle.DetectHex(tBox.Text, true) == true)
                    {
                        tBox.Text = strHandle.HexStringToASCIIString(tBox.Text, true);
                    }
                }
            }
        }
        /// <summary>
        /// Elapsed handler of a System.Timers.Timer, so it can run off the UI thread. The label is
        /// therefore updated through update.UpdateText rather than by setting Text, and the send
        /// logic mirrors btManSend_Click.
        /// </summary>
        private void mainSendTimer_cb(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (uart.port.IsOpen == false)
            {
                // A closed port disables the timer so later ticks stop.
                mainSendTimer.Enabled = false;
                messagebox_show("串口将被直接打开，请留意端口号或端口参数！");
            }
            if (sendHexChkBox.Checked == true)
            {
                if (strHandle.DetectHex(manSendBox.Text, true) == true)
                {
                    byte[] cmd = strHandle.HexStringToBytes(manSendBox.Text, true);
                    uartTxBytes(cmd, cmd.Length);
                    manSendCnt += cmd.Length;
                    update.UpdateText(labelManSendCnt, "发送字节数：" + manSendCnt.ToString());
                }
                else
                {
                    messagebox_show("要发送的内容含有非HEX字符，每两个HEX字符空一格！");
                }
            }
            else
            {
                manSendCnt += uartTxString(manSendBox.Text);
                update.UpdateText(labelManSendCnt, "发送字节数：" + manSendCnt.ToString());
            }
        }

        /// <summary>
        /// Resets the sent-byte total shared by manual and timed sends.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            manSendCnt = 0;
            labelManSendCnt.Text = "发送字节数：" + manSendCnt.ToString();
        }

        /// <summary>
        /// Empties the uart receive buffer and resets rcvCnt, updating its label through the update
        /// helper.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            uart.rcvDataDelete();
            rcvCnt = 0;
            update.UpdateText(labelRcvCnt, "接收字节数：" + rcvCnt.ToString());
        }

        private void button3_Click(object sender, EventArgs e)
        {
            manSendBox.Text = "";
        }

        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs on a worker thread because uartRxLine can block for up to 5000 ms waiting for
            // OK or ERROR.
            Thread t = new Thread(() =>
            {

                string rcv = "";
                uartTxString("AT+UTVER=?\r\n");
                rcv = uartRxLine(new string[] { "OK", "ERROR" }, 5000);

                // Example: "+UTVER:XYZ\r\nOK\r\n" passes both checks; skipping the 7 characters of
                // "+UTVER:" leaves "XYZ\r\nOK\r\n", and cutting at the terminator shows "XYZ".
                if (rcv.IndexOf("+UTVER:") == 0 && rcv.IndexOf("\r\nOK\r\n") > 0)   //应答不完整时不显示
                {
                    rcv = rcv.Substring(rcv.IndexOf("+UTVER:") + 7);
                    rcv = rcv.Substring(0, rcv.IndexOf("\r\nOK\r\n"));
                    messagebox_show(rcv);
                }

            });
            t.Start();
        }

        /// <summary>
        /// Arms or disarms periodic sending. The text of mainSendTimeBox becomes the timer
        /// Interval, which System.Timers.Timer reads as milliseconds.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                int time = 0;
                try
                {
                    time = Convert.ToInt32(mainSendTimeBox.Text);
                }
                catch
                {
                    // On non-numeric input time stays 0. Flipping the checkbox back re-enters this
                    // handler with Checked false, which disables the timer.
                    messagebox_show("请输入十进制数数");
                    checkBox1.Checked = !checkBox1.Checked;
                }

                // A zero interval counts as off; for example "500" restarts the timer at 500 ms,
                // while "0" just stops it.
                if (time == 0)
                {
                    mainSendTimer.Enabled = false;
                }
                else
                {
                    // Disabling before changing Interval and then re-enabling starts the countdown
                    // fresh from the new value.
                    mainSendTimer.Enabled = false;
                    mainSendTimer.Interval = time;
                    mainSendTimer.Enabled = true;
                }
            }
            else
            {
                mainSendTimer.Enabled = false;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            uart.txBox.Text = "";
        }

        private void manSendBox_TextChanged(object sender, EventArgs e)
        {
            // Acts only in hex mode, where it regroups the text into pairs separated by single
            // spaces.
            if (sendHexChkBox.Checked == false) return;

            int i = 0;
            // Removing all spaces first lets the loop insert them at fixed positions 2, 5, 8 and
            // so on.
            string s = manSendBox.Text.Replace(" ", "");
            string s1;//前半部分 
            string s2;//后半部分 
            // Trace for "A1B2C3": i=0 inserts a space before 'B', giving "A1 B2C3"; i=3 inserts
            // one before 'C', giving "A1 B2 C3"; at i=6 the index 8 is past the end, so the loop
            // stops.
            while (true)
            {
                if (i + 2 < s.Length)
                {
                    if (s[i + 2] != ' ')
                    {
                        s1 = s.Substring(0, i + 2);
                        s2 = s.Substring(i + 2);
                        s = s1 + " " + s2;
                    }
                }
                else break;
                //i是从0开始的，两个字符后面加个空格，所以总共是3个 
                i += 3;
            }
            // Detaching the handler stops the Text rewrite from re-entering this method.
            // AppendText puts the caret back at the end of the text.
            manSendBox.TextChanged -= new EventHandler(manSendBox_TextChanged);
            manSendBox.Text = "";
            manSendBox.AppendText(s);
            manSendBox.TextChanged += new EventHandler(manSendBox_TextChanged);
        }

        /// <summary>
        /// Progress callback given to bootFromUart. Multiplying before dividing keeps integer
        /// precision, e.g. 512 of 2048 gives 51200/2048 = 25. The label then shows the bar's own
        /// Value.
        /// </summary>
        private void updatePackOkCb(int bytessent, int total)
        {
            update.ProgressUpdate(progressBar1, bytessent * 100 / total);
            update.UpdateText(label8, progressBar1.Value + "%");
        }

        /// <summary>
        /// Status callback for bootFromUart; each message is appended to the upgrade log through
        /// update.AppendText.
        /// </summary>
        private void bootstaOutputCb(string info)
        {
            update.AppendText(textBox2, info);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // nbinFileName is what buttons 6 and 7 hand to bootFromUart as binFileName.
                nbinFileName = openFileDialog1.FileName;
                textBox1.Text = nbinFileName;
            }
        }

        /// <summary>
        /// Enters upgrade mode on a worker thread. It sends the user-defined entry frame, waits up
        /// to 1 s for "AT mode\r\n", pauses 500 ms, then sends AT+BOOT and logs success if OK
        /// arrives within 1 s.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            Thread t = new Thread(() =>
            {
                // OpenOrCreate makes an empty file when none exists. The length check then treats
                // that as no frame configured, shows a message and stops.
                FileStream mfile = new FileStream("intocmdflg.ini", FileMode.OpenOrCreate);
                byte[] extbytes;
                byte[] flg;
                if (mfile.Length != 0)
                {
                    extbytes = new byte[mfile.Length];
                    mfile.Read(extbytes, 0, extbytes.Length);
                    // The file holds hex text, decoded with the false format flag into the raw
                    // bytes to send.
                    flg = strHandle.HexStringToBytes(Encoding.Default.GetString(extbytes), false);
                    uartTxBytes(flg, flg.Length);

                }
                else
                {
                    mfile.Close();
                    messagebox_show("未设置过进入配置模式的标志，请在菜单栏 编辑 - 自定义进入配置模式标志 设置，或者在配置模式下通过配置选项卡(\"通用参数\"中\"从其他模式进入配置模式的串口帧\")从DTU中读取。");
                    return;
                }
                mfile.Close();
                mfile.Dispose();
                string rcv;
                // This read only waits for the mode reply; its result is overwritten by the next
                // read.
                rcv = uartRxLine(new string[] { "AT mode\r\n" }, 1000);
                Thread.Sleep(500);
                uartTxString("AT+BOOT\r\n");
                rcv = uartRxLine(new string[] { "OK" }, 1000);
                if (rcv.IndexOf("OK") >= 0)
                {
                    update.AppendText(textBox2, "已进入升级模式！\r\n");
                }
            });
            t.Start();
        }

        /// <summary>
        /// Asks the bootloader to run the application. boot is created on first use with this
        /// form's transmit, line-receive and progress delegates, then shared by buttons 6, 7 and 9.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (boot == null)
            {
                boot = new bootFromUart(this.updatePackOkCb, this.uartTxBytes, this.uartRxBytesLine, uart);
            }
            // The status callback is reassigned on every click, not just when boot is created.
            boot.staOutputCb = new bootFromUart.stateOutputCb_t(this.bootstaOutputCb);
            boot.bootRunApp();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            if (boot == null)
            {
                boot = new bootFromUart(this.updatePackOkCb, this.uartTxBytes, this.uartRxBytesLine, uart);
            }
            // Passes the currently chosen file before querying state through btbootDtuState.
            boot.binFileName = nbinFileName;
            boot.staOutputCb = new bootFromUart.stateOutputCb_t(this.bootstaOutputCb);


            boot.btbootDtuState();

        }

        /// <summary>
        /// Start-event callback for bootFromUart: disables the five serial and upgrade buttons
        /// through update.ControlEn while a run is in progress. end_cb re-enables the same five.
        /// </summary>
        private void start_cb()
        {
            update.ControlEn(button6, false);
            update.ControlEn(button1, false);
            update.ControlEn(button4, false);
            update.ControlEn(button7, false);
            update.ControlEn(button9, false);
        }

        private void end_cb()
        {
            update.ControlEn(button6, true);
            update.ControlEn(button1, true);
            update.ControlEn(button4, true);
            update.ControlEn(button7, true);
            update.ControlEn(button9, true);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            if (boot == null)
            {
                boot = new bootFromUart(this.updatePackOkCb, this.uartTxBytes, this.uartRxBytesLine, uart);
            }
            boot.binFileName = nbinFileName;
            boot.staOutputCb = new bootFromUart.stateOutputCb_t(this.bootstaOutputCb);

            // start_cb and end_cb bracket the run, so clearing buffers or starting another boot
            // action is blocked until it ends.
            boot.btbootStart_cbs = new bootFromUart.EventCb_t(this.start_cb);
            boot.btbootStart_cbe = new bootFromUart.EventCb_t(this.end_cb);
            boot.btbootStart();

        }

        private void button10_Click(object sender, EventArgs e)
        {
            update.UpdateText(textBox2, "");
        }

        /// <summary>
        /// Frees the designer component container, then lets the base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
