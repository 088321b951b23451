/* The four setup wizards of the guide tab, pages answered, and what the device then holds. */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A600_4G_01_debugger;
using A600_CAT1_04_debugger;
using Xunit;

[Collection("dtu")]
public class GuideTests : IDisposable
{
    readonly Dtu d;
    public GuideTests(Dtu dtu) { d = dtu; }
    // Closes a page a failed test left open (its wizard ends) and gives the device its factory values back.
    public void Dispose()
    {
        d.Ui(() => { foreach (Form f in Application.OpenForms.OfType<form_switch>().ToArray()) f.Close(); });
        var ut = d.F<AT_Cmd>("g_cmdBoxUT");
        ut.txString("AT+UTCFGSV\r\n");
        ut.rxLine(new[] { "OK" }, 2000);
    }

    const string Done = "配置完成！", Dhcp = "DHCP选项", Uart = "串口参数", Next = "下一步", Back = "上一步";

    // Presses a wizard button; intoCmdModeCheck's dialog shows, closes, and its result is reported.
    void Start(string button)
    {
        var eth = d.F<AT_Cmd>("g_cmdBoxETH");   // DHCP on, so the addresses shown later prove the wizard turned it off
        Assert.True(eth.para_Set(eth.cmdSearch("NETDHCPEN"), new[] { "ENABLE" }, ""));
        d.Click(button);
        d.WaitForm(x => x is DialogForm && x.Visible);   // shown while the module is powered, reset and asked
        Assert.Equal("已成功进入配置模式", d.Message(20000));
    }

    // Answers the next wizard page: fills its fields in order and presses a button.
    void Page(string title, string button, params string[] values)
    {
        Form f = d.WaitForm(x => x is form_switch && x.Text == title);
        d.Ui(() =>
        {
            for (int i = 0; i < values.Length; i++)
            {
                Control c = f.Controls["field" + i];
                if (c is ComboBox cb) cb.SelectedItem = values[i]; else c.Text = values[i];
                if (c.Text != values[i]) throw new Exception(title + ": field" + i + " cannot take " + values[i]);
            }
        });
        d.Press(f, button);
        Dtu.Until(() => d.Ui(() => !f.Visible));
    }

    // A parameter tab's query of the command at at_info index i, as "load all parameters" does it.
    string Q(string box, int i) => d.F<AT_Cmd>(box).Parameters[i.ToString("00")].Inq();

    // The network tab's query: the local ip, mask, gateway and dns the device uses.
    void Net(string want)
    {
        typeof(MainForm).GetMethod("netpara_inqin", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d.Form, null);
        Func<string> got = () => d.Ui(() => string.Join(" ", new[] { "labellocip", "labelmsk", "labelgw", "labeldns" }.Select(n => d.F<Label>(n).Text)));
        try { Dtu.Until(() => got() == want, 3000); } catch (TimeoutException) { }
        Assert.Equal(want, got());
    }

    [Fact]
    public void TcpWizard_OneSerialFlow_StaticAddresses()
    {
        Start("btzyguide");
        Page(Dhcp, Next, "DISABLE", "10.1.0.7", "10.1.0.1", "255.255.0.0", "8.8.4.4");
        Page(Dhcp, Next, "DISABLE", "DISABLE", "DISABLE", "ENABLE", "DISABLE");   // RS485 only: no port page
        Page(Uart, Back);
        Page(Dhcp, Next);
        Page(Uart, Next, "9600", "8", "2", "偶校验", "256", "30");
        Page("平台设备信息", Next, "u1", "n1", "k1");
        Page("打开心跳包", "开启");
        Assert.Equal(Done, d.Message());
        Assert.Equal("TCPC", Q("g_cmdBoxUT", 0));
        Assert.Equal("DISABLE,DISABLE,DISABLE,ENABLE,DISABLE", Q("g_cmdBoxUT", 1));
        Assert.Equal("9600,8,2,EVEN,256,30", Q("g_cmdBoxUART", 4));
        Assert.Equal("30,0D0A", Q("g_cmdBoxETH", 9));
        Assert.Equal("CONN,75313A6E313A6B31", Q("g_cmdBoxETH", 10));   // u1:n1:k1
        Net("10.1.0.7 255.255.0.0 10.1.0.1 8.8.4.4");
    }

    [Fact]
    public void MqttWizard_TwoSerialFlows_PortPage()
    {
        Start("btzyMqttguide");
        Page(Dhcp, Next, "DISABLE", "10.2.0.7", "10.2.0.1", "255.255.255.0", "10.2.0.2");
        Page(Dhcp, Next, "DISABLE", "ENABLE", "ENABLE", "DISABLE", "DISABLE");
        Page("选择通讯端口", "RS232");
        Page(Uart, Next, "57600", "8", "1", "奇校验", "512", "20");
        Page("平台设备信息", Next, "u2", "n2", "k2");
        Assert.StartsWith("配置完成！ 由于使用了LORA接口", d.Message());   // RS485-LORA is on
        Assert.Equal("MQTT", Q("g_cmdBoxUT", 0));
        Assert.Equal("57600,8,1,ODD,512,20", Q("g_cmdBoxUART", 3));
        Assert.Equal("n2&u2", Q("g_cmdBoxMQTT", 16));
        Assert.Equal("/sys/n2&u2/issue/,0", Q("g_cmdBoxMQTT", 19));
        Net("10.2.0.7 255.255.255.0 10.2.0.1 10.2.0.2");
    }

    [Fact]
    public void AliyunWizard_BadAddressGoesOnWithPreviousAndNoNetworkFlowAsksAgain()
    {
        // a bad gateway: its message, then the data-flow page; the address before it is kept, the rest keep their previous values
        Start("btAliyunguide");
        Page(Dhcp, Next, "DISABLE", "10.3.0.7", "10.3.0.300", "255.255.0.0", "10.3.0.2");
        Assert.Equal("静态网关地址，格式错误", d.Message());
        Page(Dhcp, Next, "ENABLE", "DISABLE", "DISABLE", "DISABLE", "DISABLE");
        Assert.Equal("未打开与网络相关的数据流！ 故无法与云平台实现连接！", d.Message());
        Page(Dhcp, Next, "DISABLE", "DISABLE", "ENABLE", "DISABLE", "DISABLE");   // RS232 only
        Page(Uart, Next, "19200", "8", "1", "无校验", "128", "10");
        Page("阿里云产品设备信息", Next, "pk3", "dn3", "ds3");
        Page("指定阿里云设备订阅和发布", Next, "/pk3/dn3/get", "/pk3/dn3/update");
        Assert.Equal(Done, d.Message());
        Assert.Equal("MQALI", Q("g_cmdBoxUT", 0));
        Assert.Equal("19200,8,1,NONE,128,10", Q("g_cmdBoxUART", 3));
        Assert.Equal("/pk3/dn3/update,0,FALSE", Q("g_cmdBoxMQTT", 20));
        Net("10.3.0.7 255.255.255.0 192.168.100.1 114.114.114.114");
    }

    [Fact]
    public void OneNetWizard_TwoSerialFlows_Rs485()
    {
        Start("btOneNetguide");
        Page(Dhcp, Next, "DISABLE", "10.4.0.7", "10.4.0.1", "255.255.255.128", "10.4.0.2");
        Page(Dhcp, Next, "DISABLE", "DISABLE", "ENABLE", "ENABLE", "DISABLE");
        Page("选择通讯端口", "RS485");
        Page(Uart, Next, "4800", "8", "1", "MARK", "64", "40");
        Page("OneNet产品设备信息", Next, "pid4", "dev4", "key4");
        Page("指定OneNet设备订阅和发布", Next, "/sub4", "/pub4");
        Assert.Equal(Done, d.Message());
        Assert.Equal("MQONENET", Q("g_cmdBoxUT", 0));
        Assert.Equal("4800,8,1,MARK,64,40", Q("g_cmdBoxUART", 4));
        Assert.Equal("pid4", Q("g_cmdBoxMQTT", 15));
        Assert.Equal("key4", Q("g_cmdBoxMQTT", 17));
        Net("10.4.0.7 255.255.255.128 10.4.0.1 10.4.0.2");
    }

    [Fact]
    public void RefusedCommandGivesItsStepCode()
    {
        Start("btOneNetguide");
        Page(Dhcp, Next, "ENABLE");
        Page(Dhcp, Next, "DISABLE", "DISABLE", "ENABLE", "DISABLE", "DISABLE");
        Page(Uart, Next, "9600", "8", "1", "无校验", "1k", "50");   // packet length the device refuses
        Page("OneNet产品设备信息", Next, "p", "d", "k");
        Page("指定OneNet设备订阅和发布", Next, "/s", "/p");
        Assert.Equal("配置失败，错误代码：2", d.Message());
    }
}
