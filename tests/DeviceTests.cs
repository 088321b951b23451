/* The enter-config frame, enter config, reset, factory and user default, version, help; and firmware upgrade. */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A600_4G_01_debugger;
using Xunit;

[Collection("dtu")]
public class DeviceTests
{
    readonly Dtu d;
    public DeviceTests(Dtu dtu) { d = dtu; }
    const string Ini = "intocmdflg.ini";   // the program keeps the frame in the current directory

    // runs a with intocmdflg.ini holding frame (none when null), then puts the file back
    static void WithIni(string frame, Action a)
    {
        string old = File.Exists(Ini) ? File.ReadAllText(Ini) : null;
        Action<string> put = t => { if (t == null) File.Delete(Ini); else File.WriteAllText(Ini, t); };
        put(frame);
        try { a(); } finally { put(old); }
    }

    static bool Free()
    {
        try { File.Open(Ini, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None).Close(); return true; }
        catch (IOException) { return false; }
    }

    string Menu(string item) { d.Menu(item); return d.Message(); }

    // 手动发送 one AT line; returns the RX log once the reply is in
    string Send(string line)
    {
        var rx = d.F<TextBox>("txtRxLog");
        d.Ui(() => { Dtu.Show(d.F<Button>("button1")).PerformClick(); d.F<CheckBox>("sendHexChkBox").Checked = false; d.F<TextBox>("manSendBox").Text = line + "\r\n"; });
        d.Btn("btManSend");
        Dtu.Until(() => d.Ui(() => rx.Text).Contains("OK\r\n"));
        return d.Ui(() => rx.Text);
    }

    [Fact]
    public void FrameEnterConfigResetDefaultsVersionHelp() => WithIni(null, () =>
    {
        d.Click("btIntoCmd");
        d.WaitForm(x => Dtu.MsgText(x) != null);
        bool free = Free();   // the menu the message names can open the file while it is shown
        Assert.Contains("未设置过进入配置模式的标志", d.Message());
        Assert.True(free);

        // 自定义进入配置模式标志: hex only, at most 16 bytes
        foreach (var (text, msg) in new[] { ("7E7G", "格式错误！"), (new string('A', 34), "超出最大长度！"), ("7E7E7E", null) })
        {
            Dtu.Until(Free);   // the last handler let go of the file
            d.Menu("IntoCmdSetStrip");
            Form f = d.WaitForm(x => x is DialogForm);
            TextBox tb = d.Ui(() => Dtu.Flat(f).OfType<TextBox>().First());
            Assert.Equal("3C2D3E", d.Ui(() => tb.Text));
            d.Ui(() => tb.Text = text);
            d.Press(f, "确定");
            if (msg != null) Assert.Equal(msg, d.Message());
            else Dtu.Until(() => File.ReadAllText(Ini) == "7E7E7E");
        }
        // the device is given the same frame; 进入配置 sends it
        Send("AT+UTINTOCMDFLG=7E7E7E");
        d.Btn("button1");
        d.Btn("btIntoCmd");
        Dtu.Until(() => d.Ui(() => d.F<TextBox>("txtRxLog").Text).Contains("AT mode"));
        Assert.Contains("7E7E7E", Dtu.Log);

        d.Btn("btReset");
        Dtu.Until(() => Dtu.Log.Contains("AT+UTRESET"));
        Assert.Contains("A700-SSL(02)", Menu("VersionToolStripMenuItem"));

        // after a factory reset 通用参数 shows the factory frame and keeps it; the user default brings 7E7E7E back
        Assert.Equal("将当前参数成功保存为用户默认配置！", Menu("SaveAsDefaultToolStripMenuItem"));
        Assert.Equal("恢复出厂设置成功！", Menu("FactoryResetToolStripMenuItem"));
        AT_Cmd ut = d.F<AT_Cmd>("g_cmdBoxUT");
        cmdBox box = ((cmdBox[])typeof(AT_Cmd).GetField("cmdboxs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ut))[2];
        d.Ui(() => { Dtu.Show(ut); ut.unSeleteAll(); box.select.Checked = true; box.Tpara[0].Text = ""; });
        d.Btn("btSearchParas");
        d.Ui(() => ut.unSeleteAll());
        Assert.Equal("3C2D3E", d.Ui(() => box.Tpara[0].Text));
        Assert.Equal("3C2D3E", File.ReadAllText(Ini));
        Assert.Equal("恢复用户默认配置成功！", Menu("DefaultResetToolStripMenuItem"));
        Assert.Contains("+UTINTOCMDFLG:7E7E7E", Send("AT+UTINTOCMDFLG=?"));
        Assert.Equal("恢复出厂设置成功！", Menu("FactoryResetToolStripMenuItem"));
        Assert.Equal("将当前参数成功保存为用户默认配置！", Menu("SaveAsDefaultToolStripMenuItem"));

        d.Menu("helpDTUNoRspTripItem");
        Form h = d.WaitForm(x => x is helpDTUNoRspTripItemForm);
        d.Ui(() => h.Close());
    });

    // 选择bin文件: answers the open dialog with the file's path
    void Choose(string path)
    {
        d.Click("button5");
        Form f = d.WaitForm(x => x.GetType().FullName.Contains("CommonDialog"));
        d.Ui(() => Dtu.Flat(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
        d.Press(f, "Open");
        Dtu.Until(() => d.Ui(() => d.F<TextBox>("textBox1").Text) == path);
    }

    [Fact]
    public void UpgradeFirmwareThenRunApp() => WithIni("3C2D3E", () =>
    {
        var log = d.F<TextBox>("textBox2");
        Button upgrade = d.F<Button>("button6"), run = d.F<Button>("button9");
        // 30 packets of 1024 bytes of code and their CRC-16, low byte first
        byte[] bin = new byte[1026 * 30];
        new Random(1).NextBytes(bin);
        for (int i = 0; i < bin.Length; i += 1026)
            BitConverter.GetBytes(new App_string().CRC16(bin.Skip(i).Take(1024).ToArray(), 1024)).CopyTo(bin, i + 1024);
        string path = Path.Combine(d.Dir, "fw.bin");
        File.WriteAllBytes(path, bin);
        Choose(path);
        void Step(string button, string shows)
        {
            d.Btn("button10");
            d.Btn(button);
            Dtu.Until(() => d.Ui(() => log.Text).Contains(shows));
        }
        Step("button8", "已进入升级模式！");
        Step("button9", "App运行成功！");   // before boot state or upgrade was pressed
        Step("button8", "已进入升级模式！");
        Step("button7", "设备就绪中，可开始升级");
        using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))   // the .bin is only read
        {
            d.Btn("button10");
            d.Click("button6");
            Dtu.Until(() => d.Ui(() => !upgrade.Enabled && !run.Enabled || Application.OpenForms.Count > 1));
            if (d.Ui(() => Application.OpenForms.Count > 1)) Assert.True(false, d.Message());
        }
        Dtu.Until(() => d.Ui(() => log.Text).Contains("升级完成！"));
        Dtu.Until(() => d.Ui(() => upgrade.Enabled && run.Enabled));
        Assert.Equal("100%", d.Ui(() => d.F<Label>("label8").Text));
        Assert.Equal(100, d.Ui(() => d.F<ProgressBar>("progressBar1").Value));
        Step("button9", "App运行成功！");
    });

    // a bootFromUart as the upgrade tab makes one, its device replying with a bare line end (no room for the CRC)
    readonly System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
    byte[] Rx(byte[][] endflg, int timeout) => new byte[] { 0x0d, 0x0a };
    int Tx(byte[] tx, int cnt) => cnt;
    void Shown(string info) { lock (shown) shown.Add(info); }

    [Fact]
    public void BootState_ShortReplyIsOneError()
    {
        Type boot = typeof(MainForm).Assembly.GetType("A600_4G_01_debugger.bootFromUart");
        Delegate Cb(string type, string method) => Delegate.CreateDelegate(boot.GetNestedType(type), this, GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic));
        object b = Activator.CreateInstance(boot, null, Cb("bootTxBytes_t", "Tx"), Cb("bootRxLine_t", "Rx"), d.F<UartControl>("uart"));
        boot.GetField("staOutputCb").SetValue(b, Cb("stateOutputCb_t", "Shown"));
        boot.GetMethod("btbootDtuState").Invoke(b, null);
        Dtu.Until(() => { lock (shown) return shown.Count > 0; });
        System.Threading.Thread.Sleep(300);
        lock (shown) Assert.Equal(new[] { "设备响应错误，请重试！\r\n" }, shown);
    }

    [Fact]
    public void Upgrade_RefusesBinOfBadLengthOrTooLarge()
    {
        FieldInfo boot = typeof(MainForm).GetField("boot", BindingFlags.Instance | BindingFlags.NonPublic);
        object was = boot.GetValue(d.Form);   // put back below: UpgradeFirmwareThenRunApp presses 运行APP before the tab made one
        string path = Path.Combine(d.Dir, "bad.bin");
        foreach (var (len, msg) in new[] { (1025, "bin文件非法！"), (1026 * 849, "bin文件太大，超出设备容量！") })
        {
            File.WriteAllBytes(path, new byte[len]);
            Choose(path);
            d.Click("button6");
            Assert.Equal(msg, d.Message());
        }
        boot.SetValue(d.Form, was);
    }
}
