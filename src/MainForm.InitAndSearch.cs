/*
 * Wires the serial port to four AT-command parameter panels and a LoRa helper, and supplies the
 * send and receive wrappers they all share. Every string or byte block sent through uartTxString
 * or uartTxBytes is also echoed to the transmit log, and incoming bytes reach the receive log
 * through uart_rcv_cb. The query helpers send one AT command, block on uartRxLine until an end
 * marker or timeout, and parse the reply text; a closed port yields an empty reply, which they
 * treat as failure. DeviceSearch runs UDP discovery on two threads that share a locked reply list
 * and an event flag. The formula routines read or write per-channel settings and marshal checkbox
 * access to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace A600_4G_01_debugger
{
  public partial class MainForm : Form
  {
    private static int inq_wait_time = 2000;
    private static int set_wait_time = 2000;


    public EventHandler FormTopMost_Click { get; set; }

    /// <summary>
    /// Must run before any send or receive, since every wrapper below dereferences uart. The LoRa
    /// delegates at the end bind uart.RxBytesLen, so they have to come after the UartControl is
    /// built. All four AT_Cmd boxes share at_info and the same send and receive wrappers, so they
    /// talk over one port and log in the same way.
    /// </summary>
    void defaultInit()
    {
      uart = new UartControl(combCom, combBaud, combData, combStop, combParity, btSearchDev);
      // Every received chunk is routed to uart_rcv_cb, which counts it and logs it.
      uart.g_rcv_cb = new UartControl.dataRcvBytes_cb_t(uart_rcv_cb);
      uart.txBox = txtTxLog;
      uart.rcvBox = txtRxLog;
      // Hands the same UartControl and this window to the static priberex_jkzx_123_cat1 class, so
      // code there reaches the port this form uses.
      A600_CAT1_04_debugger.priberex_jkzx_123_cat1.commUart = uart;
      A600_CAT1_04_debugger.priberex_jkzx_123_cat1.mainWin = this;

      g_cmdBoxUT = new AT_Cmd(at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "通用参数");
      g_cmdBoxUT.Parent = panelUT;
      g_cmdBoxUT.chkSelectAll = UT_SelectAll;
      g_cmdBoxUT.btUnSelectAll = UT_unSelectAll;
      // Each box sits 20 pixels in from the panel's left edge and is 40 pixels narrower than the
      // panel, leaving a 20-pixel margin on both sides; the anchors keep that margin when the
      // panel is resized.
      g_cmdBoxUT.Location = new Point(20, 0);
      g_cmdBoxUT.Width = panelUT.Width - 40;
      g_cmdBoxUT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

      g_cmdBoxUART = new AT_Cmd(at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "串口参数");
      g_cmdBoxUART.Parent = panelUART;
      g_cmdBoxUART.chkSelectAll = UART_SeletAll;
      g_cmdBoxUART.btUnSelectAll = UART_unSeletAll;
      g_cmdBoxUART.Location = new Point(20, 0);
      g_cmdBoxUART.Width = panelUART.Width - 40;
      g_cmdBoxUART.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

      g_cmdBoxETH = new AT_Cmd(at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "TCP/UDP");
      g_cmdBoxETH.Parent = panelETH;
      g_cmdBoxETH.chkSelectAll = ETH_SeletAll;
      g_cmdBoxETH.btUnSelectAll = ETH_unSeletAll;
      g_cmdBoxETH.Location = new Point(20, 0);
      g_cmdBoxETH.Width = panelETH.Width - 40;
      g_cmdBoxETH.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;


      g_cmdBoxMQTT = new AT_Cmd(at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "MQTT");
      g_cmdBoxMQTT.Parent = panelMQTT;
      g_cmdBoxMQTT.chkSelectAll = MQTTSelectALL;
      g_cmdBoxMQTT.btUnSelectAll = btMQTTunSelectALL;
      g_cmdBoxMQTT.Location = new Point(20, 0);
      g_cmdBoxMQTT.Width = panelMQTT.Width - 40;
      g_cmdBoxMQTT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

      // The parameter viewer gets all four boxes, in the same order as they are created above.
      paraShowform = new paraCfgForm(new AT_Cmd[] { g_cmdBoxUT, g_cmdBoxUART, g_cmdBoxETH, g_cmdBoxMQTT });
      // Index 0 selects the first entry of each combo box; a combo box with an empty list would
      // throw ArgumentOutOfRangeException here.
      cbtrigger1.SelectedIndex = 0;
      cbtrigger2.SelectedIndex = 0;
      cbtriggerlora.SelectedIndex = 0;
      cbairspeed.SelectedIndex = 0;
      cbsendpower.SelectedIndex = 0;
      cblorawkmode.SelectedIndex = 0;

      // The LoRa helper sends through uartTxBytes, so its traffic is logged like everything else,
      // and it reads byte-terminated replies through uartRxBytesLine.
      lora.loraSend = new A700_SSL_01_debugger.loraA39C_T400A30S1a.uartTxBytes_t(uartTxBytes);
      lora.loraRcv = new A700_SSL_01_debugger.loraA39C_T400A30S1a.uartRxLine_t(uartRxBytesLine);
      lora.loraRcvLen = new A700_SSL_01_debugger.loraA39C_T400A30S1a.uartRxlen_t(uart.RxBytesLen);

    }

    /// <summary>
    /// Runs for every chunk the UartControl receives. Only the first cnt bytes of rcvBytes are
    /// used; rcvCnt keeps a running total across calls, and rxlogstate chooses whether the log
    /// shows the chunk as text or as hex.
    /// </summary>
    public void uart_rcv_cb(byte[] rcvBytes, int cnt)
    {
      rcvCnt += cnt;
      update.UpdateText(labelRcvCnt, "接收字节数：" + rcvCnt);
      if (!rxlogstate)
      {
        // Text mode decodes the chunk with the system default code page.
        update.AppendText(txtRxLog, Encoding.Default.GetString(rcvBytes, 0, cnt));
      }
      else
      {
        update.AppendText(txtRxLog, strHandle.BytesToHexString(rcvBytes, cnt, true));
      }
    }

    /// <summary>
    /// Sends the first cnt bytes, echoes them to the transmit log decoded with the default code
    /// page, and returns whatever uart.TxBytes returned.
    /// </summary>
    int uartTxBytes(byte[] tBytes, int cnt)
    {
      string str = Encoding.Default.GetString(tBytes, 0, cnt);
      int ret = uart.TxBytes(tBytes, 0, cnt);
      update.AppendText(txtTxLog, str);
      return ret;
    }

    /// <summary>
    /// Unlike uartTxBytes, bootTxBytes and bootTxString send without writing anything to the
    /// transmit log.
    /// </summary>
    void bootTxBytes(byte[] tBytes, int cnt)
    {
      uart.TxBytes(tBytes, 0, cnt);
    }

    void bootTxString(string tStr)
    {
      uart.TxString(tStr);
    }

    /// <summary>
    /// Before sending a string that starts with "AT" (IndexOf returns 0) while into_lora_Cmd is
    /// set, this first leaves LoRa command mode. The exit runs on a helper thread while this thread
    /// spins. The helper clears the flag whether or not OK arrives, so the wait ends within about
    /// the 1000 ms read timeout. The exit command is logged only after that; then the requested
    /// string is sent and logged.
    /// </summary>
    int uartTxString(string tStr)
    {
      int ret;
      if (into_lora_Cmd && tStr.IndexOf("AT") == 0)
      {
        Thread quitThread = new Thread(() =>
        {
          uart.TxString("AT+LORACMD=OUT\r\n");
          string rsp = uartRxLine(new string[] { "OK" }, 1000);
          into_lora_Cmd = false;
        });
        quitThread.Start();
        // Busy-wait with no sleep: the caller, which may be the UI thread, stays blocked and keeps
        // a core busy until the helper clears into_lora_Cmd.
        while (into_lora_Cmd)
        {
        }
        update.AppendText(txtTxLog, "AT+LORACMD=OUT\r\n");
      }
      ret = uart.TxString(tStr);
      update.AppendText(txtTxLog, tStr);
      return ret;
    }

    /// <summary>
    /// A closed port returns an empty string without reading. The helpers below search that string
    /// with IndexOf, get -1 and take their failure path.
    /// </summary>
    string uartRxLine(string[] endflg, int timeout)
    {
      if (!uart.port.IsOpen)
      {
        return "";
      }
      return uart.RxLine(endflg, timeout);
    }

    /// <summary>
    /// Byte-level counterpart of uartRxLine. A closed port returns null here instead, so callers
    /// must check for null.
    /// </summary>
    byte[] uartRxBytesLine(byte[][] endflg, int timeout)
    {
      if (!uart.port.IsOpen)
      {
        return null;
      }
      return uart.RxBytesLine(endflg, timeout);
    }



    /// <summary>
    /// Default settings holder in which every value is kept as a string. The address fields go
    /// through IPAddress.Parse, which throws during construction if a literal is not a valid
    /// address.
    /// </summary>
    public class zyguidetcp_cfg_paras
    {
      public string dhcp = "DISABLE";
      public string staticip = IPAddress.Parse("192.168.100.10").ToString();
      public string staticgw = IPAddress.Parse("192.168.100.1").ToString();
      public string staticmsk = IPAddress.Parse("255.255.255.0").ToString();
      public string staticdns = IPAddress.Parse("114.114.114.114").ToString();

      public string uart1_lora = "ENABLE";
      public string uart2_lora = "ENABLE";
      public string uart1_net = "DISABLE";
      public string uart2_net = "DISABLE";
      public string net_lora = "DISABLE";

      public string baud = "115200";
      public string databits = "8";
      public string stopbits = "1";
      /// <summary>
      /// The parity default is the Chinese label for no parity, not a code.
      /// </summary>
      public string paritybits = "无校验";

      public string paklen = "1024";
      public string paktim = "5";


      public int cfg_ch = 0;
      public string user_name = "";
      public string dev_num = "";
      public string dev_key = "";
      /// <summary>
      /// heart_en appears only in this holder, not in the other three.
      /// </summary>
      public bool heart_en = false;
    }
    /// <summary>
    /// Same fields and defaults as zyguidetcp_cfg_paras, without heart_en.
    /// </summary>
    public class zyguidemqtt_cfg_paras
    {
      public string dhcp = "DISABLE";
      public string staticip = IPAddress.Parse("192.168.100.10").ToString();
      public string staticgw = IPAddress.Parse("192.168.100.1").ToString();
      public string staticmsk = IPAddress.Parse("255.255.255.0").ToString();
      public string staticdns = IPAddress.Parse("114.114.114.114").ToString();

      public string uart1_lora = "ENABLE";
      public string uart2_lora = "ENABLE";
      public string uart1_net = "DISABLE";
      public string uart2_net = "DISABLE";
      public string net_lora = "DISABLE";

      public string baud = "115200";
      public string databits = "8";
      public string stopbits = "1";
      public string paritybits = "无校验";

      public string paklen = "1024";
      public string paktim = "5";


      public int cfg_ch = 0;
      public string user_name = "";
      public string dev_num = "";
      public string dev_key = "";
    }
    /// <summary>
    /// Same base fields as zyguidemqtt_cfg_paras plus sub and pub, both empty by default.
    /// </summary>
    public class Aliyunguidemqtt_cfg_paras
    {
      public string dhcp = "DISABLE";
      public string staticip = IPAddress.Parse("192.168.100.10").ToString();
      public string staticgw = IPAddress.Parse("192.168.100.1").ToString();
      public string staticmsk = IPAddress.Parse("255.255.255.0").ToString();
      public string staticdns = IPAddress.Parse("114.114.114.114").ToString();

      public string uart1_lora = "ENABLE";
      public string uart2_lora = "ENABLE";
      public string uart1_net = "DISABLE";
      public string uart2_net = "DISABLE";
      public string net_lora = "DISABLE";

      public string baud = "115200";
      public string databits = "8";
      public string stopbits = "1";
      public string paritybits = "无校验";

      public string paklen = "1024";
      public string paktim = "5";


      public int cfg_ch = 0;
      public string user_name = "";
      public string dev_num = "";
      public string dev_key = "";

      public string sub = "";
      public string pub = "";
    }
    /// <summary>
    /// Field for field the same as Aliyunguidemqtt_cfg_paras, including sub and pub.
    /// </summary>
    public class OneNetguidemqtt_cfg_paras
    {
      public string dhcp = "DISABLE";
      public string staticip = IPAddress.Parse("192.168.100.10").ToString();
      public string staticgw = IPAddress.Parse("192.168.100.1").ToString();
      public string staticmsk = IPAddress.Parse("255.255.255.0").ToString();
      public string staticdns = IPAddress.Parse("114.114.114.114").ToString();

      public string uart1_lora = "ENABLE";
      public string uart2_lora = "ENABLE";
      public string uart1_net = "DISABLE";
      public string uart2_net = "DISABLE";
      public string net_lora = "DISABLE";

      public string baud = "115200";
      public string databits = "8";
      public string stopbits = "1";
      public string paritybits = "无校验";

      public string paklen = "1024";
      public string paktim = "5";


      public int cfg_ch = 0;
      public string user_name = "";
      public string dev_num = "";
      public string dev_key = "";

      public string sub = "";
      public string pub = "";
    }

    /// <summary>
    /// LAN device discovery over UDP. btnSearch_click sends one query. rcvInfo, on its own thread,
    /// blocks on Receive, appends each reply to infolist and raises evt. uiUpdata, on another
    /// thread, waits for evt and redraws the grid from a snapshot of the list. infolist is locked
    /// wherever it is touched because three threads use it; evt is a plain bool polled every
    /// millisecond.
    /// </summary>
    private sealed class DeviceSearch
    {
      public DataGridView view;
      public Thread searchThread;
      public Thread uiUpdataThread;
      public UdpClient udpclit;
      public List<string> infolist;
      public bool evt;
      public MainForm owner;

      /// <summary>
      /// The query is Device_type followed by the literal "???&lt;". The list is cleared before
      /// sending so the grid shows only replies to this query. Send is called without an endpoint,
      /// so udpclit must already have a default remote host.
      /// </summary>
      public void btnSearch_click(object sender, EventArgs e)
      {
        //搜索局域网内的设备
        byte[] sendBytes_SearchDevice = Encoding.Default.GetBytes(owner.Device_type + "???<");
        lock (infolist) infolist.Clear();
        udpclit.Send(sendBytes_SearchDevice, sendBytes_SearchDevice.Length);
      }

      /// <summary>
      /// Never returns; it must run on its own thread and ends only when that thread is aborted.
      /// </summary>
      public void uiUpdata()
      {
        while (true)
        {
          bool updata_f;
          while (!evt)
          {
            Thread.Sleep(1);
          }
          // evt is reset before the list is read, so a reply that arrives during the redraw sets
          // it again and triggers another full pass.
          evt = false;
          // An empty list, as left by a new search that has no replies yet, keeps the old rows on
          // screen.
          if (infolist.Count == 0)
          {
            continue;
          }
          updata_f = false;
          // Invoke runs the clear on the UI thread; updata_f lets this thread wait until that has
          // happened.
          view.Invoke((Action)(() =>
          {
            view.Rows.Clear();
            updata_f = true;
          }));
          while (!updata_f)
          {
            Thread.Sleep(1);
          }
          string[] infos;
          lock (infolist) infos = infolist.ToArray();   //接收线程和搜索按钮同时改动列表
          for (int i = 0; i < infos.Length; i++)
          {
            string info = infos[i];
            // Only replies that begin with the expected version prefix are kept. The layout is
            // "<version>-ip:<ip>,mac:<mac>", and a reply missing either marker is skipped.
            if (info.IndexOf("A700-SSL(02)-v") != 0)
              continue;

            string verstr = "";
            string ipstr = "";
            string macstr = "";
            if (info.IndexOf("-ip:") <= 0)
              continue;
            // verstr keeps everything before "-ip:", prefix included; 4 and 5 are the lengths of
            // "-ip:" and ",mac:".
            verstr = info.Substring(0, info.IndexOf("-ip:"));
            info = info.Substring(info.IndexOf("-ip:") + 4);

            if (info.IndexOf(",mac:") <= 0)
              continue;
            ipstr = info.Substring(0, info.IndexOf(",mac:"));
            info = info.Substring(info.IndexOf(",mac:") + 5);

            if (info == null || info == "")
              continue;
            macstr = info.Substring(0, 17);

            updata_f = false;
            view.Invoke((Action)(() =>
            {
              view.Rows.Add(verstr, ipstr, macstr);
              updata_f = true;
            }));
            while (!updata_f)
            {
              Thread.Sleep(1);
            }
          }
        }
      }

      /// <summary>
      /// Blocks in Receive until a datagram arrives from any sender. Each payload is decoded with
      /// the default code page, appended under the lock, and evt wakes uiUpdata. Runs forever on
      /// its own thread.
      /// </summary>
      public void rcvInfo()
      {
        while (true)
        {
          IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
          byte[] rcvBytes = udpclit.Receive(ref remote);
          string info = Encoding.Default.GetString(rcvBytes);
          lock (infolist) infolist.Add(info);
          evt = true;
        }
      }

      /// <summary>
      /// Teardown happens only when searchThread was created. In that case both threads are aborted
      /// and the UDP client is closed.
      /// </summary>
      public void form_Closing(object sender, FormClosingEventArgs e)
      {
        if (searchThread != null)
        {
          searchThread.Abort();
          uiUpdataThread.Abort();
          udpclit.Close();
        }
      }
    }

    /// <summary>
    /// Sets only the title and state text of admstateform; it neither shows nor closes that form.
    /// </summary>
    void admstateform_show(string til,string instruction,int outtim)
    {
      update.UpdateText(admstateform.title, til);
      update.UpdateText(admstateform.stateText, instruction);
    }




    /// <summary>
    /// Sends cmd and parses a reply of the form +&lt;cmd&gt;:&lt;fields&gt;. The text after the
    /// marker is split on commas, and every CRLF is removed from the last field. Returns null when
    /// the marker is absent, which includes the empty string from a closed port. The marker is
    /// built from cmd exactly as passed, so cmd must match the form the device echoes. Example: for
    /// cmd "Q", the reply "+Q:a,b\r\n" gives [a, b].
    /// </summary>
    List<string> cmdinq(string cmd,string[] endflg,int timeout)
    {
      List<string> list = new List<string>(); ;

      uartTxString(cmd);
      string rxs = uartRxLine(endflg, timeout);
      if (rxs.IndexOf("+"+cmd+":") < 0)
      {
        return (null);
      }
      rxs = rxs.Substring(rxs.IndexOf("+"+cmd+":") + ("+"+cmd+":").Length);
      while (true)
      {
        string str;
        int idx;
        idx = rxs.IndexOf(",");
        if (idx < 0)
        {
          str = rxs.Replace("\r\n", "");
        }
        else
        {
          str = rxs.Substring(0, idx);
        }
         list.Add(str);
        if (idx < 0)
        {
          break;
        }
        else
        {
          rxs = rxs.Substring(idx + 1);
        }
      }
      return (list);
    }


    /// <summary>
    /// Sends cmd, reads until OK or ERROR for up to 1000 ms, strips every copy of the echoed
    /// command, and returns the lines before the final OK. Example: "x\r\ny\r\n\r\nOK\r\n" gives
    /// [x, y], because after y the remainder is exactly "\r\nOK\r\n" and the loop stops. A blank
    /// line, or text with no CRLF, hits the idx &lt;= 0 return and yields the lines gathered so
    /// far.
    /// </summary>
    List<string> adminq(string cmd)
    {
      List<string> list = new List<string>(); ;

      uartTxString(cmd);
      string rxs = uartRxLine(new string[] { "OK", "ERROR" },1000);
      if (rxs.IndexOf(cmd) < 0)
      {
      }
      else
      {
        rxs = rxs.Replace(cmd, "");
      }
      while (true)
      {
        if (rxs == "\r\nOK\r\n")
          break;

        int idx;
        idx = rxs.IndexOf("\r\n");
        if (idx <= 0)
          return list ;
        list.Add(rxs.Substring(0, idx));
        rxs = rxs.Substring(idx + 2);
      }
      return (list);
    }
    /// <summary>
    /// Queries the default entry with AT+&lt;cmd&gt;=DEF, removes the echo, and returns the first
    /// line of the reply. Returns "" when "\r\nOK\r\n" never appears, as with ERROR, a timeout or a
    /// closed port. Example: "val\r\n\r\nOK\r\n" gives "val".
    /// </summary>
    string admdefinq(string cmd)
    {
      string def = "";
      uartTxString("AT+" + cmd+"=DEF\r\n");
      string rxs = uartRxLine(new string[] { "OK", "ERROR" }, 1000);
      if (rxs.IndexOf("AT+" + cmd + "=DEF\r\n") < 0)
      {
      }
      else
      {
        rxs = rxs.Replace("AT+" + cmd + "=DEF\r\n", "");
      }
      int idx;
      idx = rxs.IndexOf("\r\nOK\r\n");
      if(idx < 0)
      {
        return def;
      }

      def = rxs.Substring(0, rxs.IndexOf("\r\n"));
      return def;
    }
    /// <summary>
    /// Sets the default entry to adm, which is placed between double quotes exactly as given.
    /// Returns true only when "\r\nOK\r\n" appears in the reply; ERROR, a timeout or a closed port
    /// give false.
    /// </summary>
    bool admdef(string cmd,string adm)
    {
      uartTxString("AT+"+cmd+"=DEF,\"" + adm + "\"\r\n");
      string rxs = uartRxLine(new string[] { "OK", "ERROR" }, 1000);

      if (rxs.IndexOf("\r\nOK\r\n") < 0)
      {
        return (false);
      }
 
      return (true);
    }
    /// <summary>
    /// Same request and result rule as admdef, with the ADD verb.
    /// </summary>
    bool admadd(string cmd,string adm)
    {
      uartTxString("AT+" + cmd + "=ADD,\"" + adm + "\"\r\n");
      string rxs = uartRxLine(new string[] { "OK", "ERROR" }, 1000);

      if (rxs.IndexOf("\r\nOK\r\n") < 0)
      {
        return (false);
      }
      return (true);
    }
    /// <summary>
    /// Same request and result rule as admdef, with the DEL verb.
    /// </summary>
    bool admdel(string cmd, string adm)
    {
      List<string> list = new List<string>(); ;
      uartTxString("AT+" + cmd + "=DEL,\"" + adm + "\"\r\n");
      string rxs = uartRxLine(new string[] { "OK", "ERROR" }, 1000);

      if (rxs.IndexOf("\r\nOK\r\n") < 0)
      {
        return (false);
      }

      return (true);
    }




    /// <summary>
    /// Passes UART1's format box, its ten formula boxes, the trigger combo and the two length boxes
    /// to the shared DtJsonFmtInq. Two further queries then set the LoRa and network output
    /// checkboxes.
    /// </summary>
    private void UART1DtJsonFmtInq()
    {
      TextBox[] fml = { txtUart1Formula1, txtUart1Formula2, txtUart1Formula3, txtUart1Formula4, txtUart1Formula5, txtUart1Formula6,
                  txtUart1Formula7, txtUart1Formula8, txtUart1Formula9, txtUart1Formula10 };
      DtJsonFmtInq("UART1", txtUart1DtJsonFmt, fml, cbtrigger1, new TextBox[] { txtLen1Uart1, txtLen2Uart1 });

      string rsp;

      uartTxString("AT+UART1FMTLORAEN=?\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);
      // The box is checked exactly when the reply contains ":ENABLE"; an empty reply leaves it
      // unchecked. Invoke runs the assignment on the UI thread, so this routine can run on a
      // worker thread.
      ckFmtOutLoraUart1.Invoke((Action)(() => ckFmtOutLoraUart1.Checked = (rsp.IndexOf(":ENABLE") < 0) ? false : true));

      uartTxString("AT+UART1FMTNETEN=?\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);
      ckFmtOutNetUart1.Invoke((Action)(() => ckFmtOutNetUart1.Checked = (rsp.IndexOf(":ENABLE") < 0) ? false : true));
    }
    /// <summary>
    /// Writes UART1's format through DtJsonFmtSet, then writes the two output-enable flags taken
    /// from the checkboxes. errfmt is cleared first, so only text set during this run is shown at
    /// the end.
    /// </summary>
    private void UART1DtJsonFmtSet()
    {
      TextBox[] fml = { txtUart1Formula1, txtUart1Formula2, txtUart1Formula3, txtUart1Formula4, txtUart1Formula5, txtUart1Formula6,
                  txtUart1Formula7, txtUart1Formula8, txtUart1Formula9, txtUart1Formula10 };
      string rsp;
      string outEn = "";
      errfmt = "";
      DtJsonFmtSet("UART1", txtUart1DtJsonFmt, fml, cbtrigger1, new TextBox[] { txtLen1Uart1, txtLen2Uart1 });

      // The checkbox is read on the UI thread through Invoke. outEn stays "" until the delegate
      // has run, and the wait loop checks for exactly that.
      ckFmtOutLoraUart1.Invoke((Action)(() => { if (ckFmtOutLoraUart1.Checked) outEn = "ENABLE"; else outEn = "DISABLE"; }));
      while (outEn == "")
      {
        Thread.Sleep(1);
      }
      uartTxString("AT+UART1FMTLORAEN=" + outEn + "\r\n");
      // The reply is read to take it off the port; its content is not checked.
      rsp = uartRxLine(new string[] { "OK" }, 1000);

      ckFmtOutNetUart1.Invoke((Action)(() => { if (ckFmtOutNetUart1.Checked) outEn = "ENABLE"; else outEn = "DISABLE"; }));
      while (outEn == "")
      {
        Thread.Sleep(1);
      }
      uartTxString("AT+UART1FMTNETEN=" + outEn + "\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);

      if (errfmt != "")
      {
        MessageBox.Show(errfmt);
      }
    }



    /// <summary>
    /// Same flow as UART1DtJsonFmtInq, applied to UART2's controls and commands.
    /// </summary>
    private void UART2DtJsonFmtInq()
    {
      TextBox[] fml = { txtUart2Formula1, txtUart2Formula2, txtUart2Formula3, txtUart2Formula4, txtUart2Formula5, txtUart2Formula6,
                  txtUart2Formula7, txtUart2Formula8, txtUart2Formula9, txtUart2Formula10 };
      DtJsonFmtInq("UART2", txtUart2DtJsonFmt, fml, cbtrigger2, new TextBox[] { txtLen1Uart2, txtLen2Uart2 });

      string rsp;

      uartTxString("AT+UART2FMTLORAEN=?\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);
      ckFmtOutLoraUart2.Invoke((Action)(() => ckFmtOutLoraUart2.Checked = (rsp.IndexOf(":ENABLE") < 0) ? false : true));

      uartTxString("AT+UART2FMTNETEN=?\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);
      ckFmtOutNetUart2.Invoke((Action)(() => ckFmtOutNetUart2.Checked = (rsp.IndexOf(":ENABLE") < 0) ? false : true));
    }
    /// <summary>
    /// Same flow as UART1DtJsonFmtSet for UART2, except that errfmt is neither cleared nor shown
    /// here.
    /// </summary>
    private void UART2DtJsonFmtSet()
    {
      TextBox[] fml = { txtUart2Formula1, txtUart2Formula2, txtUart2Formula3, txtUart2Formula4, txtUart2Formula5, txtUart2Formula6,
                  txtUart2Formula7, txtUart2Formula8, txtUart2Formula9, txtUart2Formula10 };
      string rsp;
      string outEn = "";
      DtJsonFmtSet("UART2", txtUart2DtJsonFmt, fml, cbtrigger2, new TextBox[] { txtLen1Uart2, txtLen2Uart2 });

      ckFmtOutLoraUart2.Invoke((Action)(() => { if (ckFmtOutLoraUart2.Checked) outEn = "ENABLE"; else outEn = "DISABLE"; }));
      while (outEn == "")
      {
        Thread.Sleep(1);
      }
      uartTxString("AT+UART2FMTLORAEN=" + outEn + "\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);

      ckFmtOutNetUart2.Invoke((Action)(() => { if (ckFmtOutNetUart2.Checked) outEn = "ENABLE"; else outEn = "DISABLE"; }));
      while (outEn == "")
      {
        Thread.Sleep(1);
      }
      uartTxString("AT+UART2FMTNETEN=" + outEn + "\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);
    }


    /// <summary>
    /// LoRa counterpart of the inquiry. After the shared format inquiry it reads three output
    /// flags, toward UART1, UART2 and the network. Each checkbox is checked only when its reply
    /// contains ":ENABLE".
    /// </summary>
    private void LORADtJsonFmtInq()
    {
      TextBox[] fml = { txtLoraFormula1, txtLoraFormula2, txtLoraFormula3, txtLoraFormula4, txtLoraFormula5, txtLoraFormula6,
                  txtLoraFormula7, txtLoraFormula8, txtLoraFormula9, txtLoraFormula10 };
      DtJsonFmtInq("LORA", txtLoraDtJsonFmt, fml, cbtriggerlora, new TextBox[] { txtLen1Lora, txtLen2Lora });
      string rsp;
      uartTxString("AT+LORAFMTUART1EN=?\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);
      ckFmtOutUart1Lora.Invoke((Action)(() => ckFmtOutUart1Lora.Checked = (rsp.IndexOf(":ENABLE") < 0) ? false : true));

      uartTxString("AT+LORAFMTUART2EN=?\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);
      ckFmtOutUart2Lora.Invoke((Action)(() => ckFmtOutUart2Lora.Checked = (rsp.IndexOf(":ENABLE") < 0) ? false : true));

      uartTxString("AT+LORAFMTNETEN=?\r\n");
      rsp = uartRxLine(new string[] { "OK" }, 1000);
      ckFmtOutNetLora.Invoke((Action)(() => ckFmtOutNetLora.Checked = (rsp.IndexOf(":ENABLE") < 0) ? false : true));
    }
  }
}
