/* The window, the port group and logs, manual send, and the AT_Cmd box's .at lines. */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using A600_4G_01_debugger;
using Xunit;

/// <summary>
/// Tests in the "dtu" collection run one at a time and share the Dtu passed to the constructor, so
/// each test leaves ports, logs and check boxes in a state the next one can start from.
/// </summary>
[Collection("dtu")]
public class StartTests
{
    readonly Dtu d;
    public StartTests(Dtu dtu) { d = dtu; }

    [Fact]
    public void WindowShowsEveryTabAndItsCommands()
    {
        string[] tabs = d.Ui(() => d.F<TabControl>("tabParaBoxes").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
        // In Assert.Subset the first set is the superset, so every listed tab must be present
        // while extra tabs are allowed.
        Assert.Subset(tabs.ToHashSet(), new[] { "通用参数", "串口参数", "TCP/UDP", "MQTT", "网络", "LORA", "公式" }.ToHashSet());
        foreach (var box in new[] { "g_cmdBoxUT", "g_cmdBoxUART", "g_cmdBoxETH", "g_cmdBoxMQTT" })
            Assert.True(d.F<AT_Cmd>(box).Count > 0, box);
        // Same demands the very panel instance, so the UT command box must sit directly in
        // panelUT.
        Assert.Same(d.F<Panel>("panelUT"), d.Ui(() => d.F<AT_Cmd>("g_cmdBoxUT").Parent));
    }

    [Fact]
    public void AtCmdBox_TakesAtLinesAndGivesThemBack()
    {
        AT_Cmd ut = d.F<AT_Cmd>("g_cmdBoxUT");
        string line = "AT+UTFLOWSW=DISABLE,ENABLE,DISABLE,ENABLE,DISABLE\r\n";
        Assert.Equal("OK", d.Ui(() => ut.ParaLoadToBox(line)));
        // Contains rather than Equal, since AllParasSave returns the lines of every parameter in
        // the box, not just this one.
        Assert.Contains(line, d.Ui(() => ut.AllParasSave()));
        // Without the leading "AT+" the line is refused with "formetERR" instead of "OK".
        Assert.Equal("formetERR", d.Ui(() => ut.ParaLoadToBox("UTFLOWSW=ENABLE\r\n")));

        // The private cmdboxs array is read by reflection so a single entry's select box can be
        // ticked.
        var boxes = (cmdBox[])typeof(AT_Cmd).GetField("cmdboxs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ut);
        d.Ui(() => { ut.unSeleteAll(); boxes[1].select.Checked = true; });
        // With only entry 1 ticked, the saved text is exactly the line loaded above, so that entry
        // must be the UTFLOWSW one.
        Assert.Equal(line, d.Ui(() => ut.AllCheckedParasSave()));
        // Untick everything again so later saves from this shared box are not limited to one
        // entry.
        d.Ui(() => ut.unSeleteAll());
    }

    [Fact]
    public void PortGroupAndLogs()
    {
        var rx = d.F<TextBox>("txtRxLog"); var tx = d.F<TextBox>("txtTxLog");
        // close and open again with the port group's button
        d.Ui(() => Dtu.Show(d.F<Button>("btSearchDev")).PerformClick());
        Assert.False(d.Ui(() => d.F<UartControl>("uart").port.IsOpen));
        d.Ui(() => Dtu.Show(d.F<Button>("btSearchDev")).PerformClick());
        Assert.True(d.Ui(() => d.F<UartControl>("uart").port.IsOpen));

        d.Ui(() => { Dtu.Show(d.F<Button>("button1")).PerformClick(); Dtu.Show(d.F<Button>("button4")).PerformClick(); });
        // button1 and button4 clear the receive and transmit logs, which the empty joined text
        // confirms.
        Assert.Equal("", d.Ui(() => rx.Text + tx.Text));
        Send("AT+UTVER=?\r\n", false);
        Dtu.Until(() => d.Ui(() => rx.Text).Contains("A700-SSL(02)"));
        Assert.Contains("AT+UTVER=?", d.Ui(() => tx.Text));
        Assert.NotEqual("接收字节数：0", d.Ui(() => d.F<Label>("labelRcvCnt").Text));

        // RX in hex
        d.Ui(() => { Dtu.Show(d.F<Button>("button1")).PerformClick(); d.F<ToolStripMenuItem>("RxBoxHEXShowToolStripMenuItem").PerformClick(); });
        Send("AT+UTWKMODE=?\r\n", false);
        // "4F 4B 0D 0A" is "OK\r\n" shown as spaced hex bytes.
        Dtu.Until(() => d.Ui(() => rx.Text).Contains("4F 4B 0D 0A"));
        d.Ui(() => { d.F<ToolStripMenuItem>("RxBoxHEXShowToolStripMenuItem").PerformClick(); Dtu.Show(d.F<Button>("button1")).PerformClick(); });
        // Clearing the receive log also resets its byte counter to zero.
        Assert.Equal("接收字节数：0", d.Ui(() => d.F<Label>("labelRcvCnt").Text));

        // double-click converts the log: Yes to hex, No back to text
        d.Ui(() => tx.Text = "OK");
        // Post is used because the handler opens a message box and would not return until WaitForm
        // and Press answer it.
        d.Post(() => typeof(MainForm).GetMethod("txtTxLog_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d.Form, new object[] { tx, EventArgs.Empty }));
        d.Press(d.WaitForm(f => Dtu.MsgText(f) != null), "Yes");
        // Answering Yes turns "OK" into hex with no spaces between bytes.
        Dtu.Until(() => d.Ui(() => tx.Text) == "4F4B");
    }

    void Send(string text, bool hex)
    {
        d.Ui(() =>
        {
            d.F<CheckBox>("sendHexChkBox").Checked = hex;
            d.F<TextBox>("manSendBox").Text = text;
            Dtu.Show(d.F<Button>("btManSend")).PerformClick();
        });
    }

    [Fact]
    public void ManualSendTextHexTimedAndCount()
    {
        var rx = d.F<TextBox>("txtRxLog");
        d.Ui(() => { Dtu.Show(d.F<Button>("button1")).PerformClick(); Dtu.Show(d.F<Button>("button2")).PerformClick(); });
        // Fifteen hex bytes are sent, which the send counter must then show.
        Send("41 54 2B 55 54 57 4B 4D 4F 44 45 3D 3F 0D 0A", true);   // AT+UTWKMODE=?
        Dtu.Until(() => d.Ui(() => rx.Text).Contains("+UTWKMODE:"));
        Assert.Equal("发送字节数：15", d.Ui(() => d.F<Label>("labelManSendCnt").Text));

        d.Ui(() => d.F<TextBox>("manSendBox").Text = "4G");
        d.Post(() => Dtu.Show(d.F<Button>("btManSend")).PerformClick());
        // "G" is not a hex digit, so sending in hex mode is refused with a message.
        Assert.Contains("非HEX字符", d.Message());

        d.Ui(() => { Dtu.Show(d.F<Button>("button2")).PerformClick(); d.F<CheckBox>("sendHexChkBox").Checked = false; d.F<TextBox>("manSendBox").Text = "AT\r\n"; });
        d.Ui(() => { d.F<TextBox>("mainSendTimeBox").Text = "100"; d.F<CheckBox>("checkBox1").Checked = true; });
        // Substring(6) drops the six-character label prefix; "AT\r\n" is 4 bytes, so 12 means at
        // least three timed sends.
        Dtu.Until(() => int.Parse(d.Ui(() => d.F<Label>("labelManSendCnt").Text).Substring(6)) >= 12);   // sent again and again
        d.Ui(() => d.F<CheckBox>("checkBox1").Checked = false);
        // The first pause lets any send already under way finish before the count is sampled and
        // checked for change.
        Thread.Sleep(300);
        string n = d.Ui(() => d.F<Label>("labelManSendCnt").Text);
        Thread.Sleep(300);
        Assert.Equal(n, d.Ui(() => d.F<Label>("labelManSendCnt").Text));
        d.Ui(() => Dtu.Show(d.F<Button>("button2")).PerformClick());
        Assert.Equal("发送字节数：0", d.Ui(() => d.F<Label>("labelManSendCnt").Text));
    }
}
