/* The parameter tabs (show/hide, load all) and .at/.jat files (last values on exit and at start). */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using A600_4G_01_debugger;
using Xunit;

[Collection("dtu")]
public class ParaTabsFilesTests
{
    readonly Dtu d;
    public ParaTabsFilesTests(Dtu dtu) { d = dtu; }
    AT_Cmd Box(int t) => d.F<AT_Cmd>(new[] { "g_cmdBoxUT", "g_cmdBoxUART", "g_cmdBoxETH", "g_cmdBoxMQTT" }[t]);
    static cmdBox[] All(AT_Cmd b) => (cmdBox[])typeof(AT_Cmd).GetField("cmdboxs", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(b);
    // the commands the tab shows (f_show: not hidden in the show/hide dialog)
    static cmdBox[] Cmds(AT_Cmd b) => All(b).Where((c, i) => c != null && b.f_show[i]).ToArray();
    // every row of a tab: combo or text box with its kind
    (Control c, string kind)[] Rows(int t) => Cmds(Box(t)).SelectMany(c => c.paratype.Select((k, j) => ((Control)c.Cpara[j] ?? c.Tpara[j], k))).ToArray();
    string[] Vals(int t) => d.Ui(() => Rows(t).Select(r => r.c.Text).ToArray());
    void Fill(int t, string[] v) => d.Ui(() => { var r = Rows(t); for (int i = 0; i < v.Length; i++) r[i].c.Text = v[i]; });
    // another value the device takes, for each row
    string[] Changed(int t) => d.Ui(() => Rows(t).Select(r => r.c is ComboBox cb ? (string)cb.Items[(cb.SelectedIndex + 1) % cb.Items.Count]
        : r.kind == "val" ? (int.Parse(r.c.Text) + 1).ToString() : r.kind == "hex" ? "A5" + r.c.Text : r.c.Text + "用户").ToArray());
    // 全选 / 全不选 of a tab; the box wires them up shortly after its tab is first shown
    void Tick(int t, bool on) => Dtu.Until(() => d.Ui(() =>
    {
        var all = d.F<CheckBox>(new[] { "UT_SelectAll", "UART_SeletAll", "ETH_SeletAll", "MQTTSelectALL" }[t]);
        Dtu.Show(all).Checked = false;
        if (on) all.Checked = true;
        else d.F<Button>(new[] { "UT_unSelectAll", "UART_unSeletAll", "ETH_unSeletAll", "btMQTTunSelectALL" }[t]).PerformClick();
        return Cmds(Box(t)).All(c => c.select.Checked == on) && !All(Box(0))[2].select.Checked;
    }));
    // presses 查询/设置 for the tab shown and waits until the handler (its dialog, any message) is done
    void Run(int t, string bt) { var ar = d.Post(() => { Dtu.Show(Box(t)); d.F<Button>(bt).PerformClick(); }); Dtu.Until(() => ar.IsCompleted, 20000); }

    // answers the modal file dialog (Mono's FileDialog is a form: its file name box, then Save/Open)
    void FileDlg(string path)
    {
        Form f = d.WaitForm(x => x.GetType().FullName.StartsWith("System.Windows.Forms.CommonDialog"));
        d.Ui(() => Dtu.Flat(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
        d.Press(f, f.Text == "Open" ? "Open" : "Save");
    }
    string Saved(string menu, string path) { if (menu != null) d.Menu(menu); FileDlg(path); Dtu.Until(() => File.Exists(path) && new FileInfo(path).Length > 0); return File.ReadAllText(path); }
    string Jat(string menu, string path)   // the device-id dialog: its box, then the label 确定
    {
        d.Menu(menu);
        var f = (deviceIDForm)d.WaitForm(x => x is deviceIDForm);
        d.Ui(() => { Dtu.Flat(f).OfType<TextBox>().First().Text = "dev-1"; typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f.OK, new object[] { EventArgs.Empty }); });
        return Saved(null, path);
    }

    [Fact]
    public void TabsSetQuerySelectShowHideAndLoadAll()
    {
        // the show/hide dialog hides UTINTOCMDFLG (kept in defaultcfg.xml); 全选 leaves it out
        Form cfg = d.F<Form>("paraShowform");
        d.Btn("btUTParaShow");
        d.Ui(() => { var l = (ListBox)Dtu.Flat(cfg).First(c => c is ListBox); l.SelectedIndex = l.Items.IndexOf("从其他模式进入配置模式的串口帧"); });
        d.Press(cfg, "删除");
        File.Delete("defaultcfg.xml");   // 完成 writes the file anew with the choices made, not the factory ones
        d.Press(cfg, "完成"); d.Press(cfg, "取消");
        var orig = new string[4][];
        int logFrom; lock (Dtu.Log) logFrom = Dtu.Log.Count;
        try
        {
            Assert.Contains("UTINTOCMDFLG=\"False\"", File.ReadAllText("defaultcfg.xml"));
            Dtu.Until(() => d.Ui(() => !All(Box(0))[2].Visible && All(Box(0))[1].Visible));
            // each tab: select all, query, set other values, blank the boxes, query them back
            for (int t = 0; t < 4; t++)
            {
                Tick(t, true);
                Run(t, "btSearchParas");
                orig[t] = Vals(t);
                string[] v = Changed(t);
                Fill(t, v);
                Run(t, "btSetParas");
                Fill(t, v.Select(x => "").ToArray());
                Run(t, "btSearchParas");
                Assert.Equal(v, Vals(t));
            }
            lock (Dtu.Log) Assert.DoesNotContain(Dtu.Log.Skip(logFrom), l => l.StartsWith("AT+UTINTOCMDFLG"));
        }
        finally
        {
            d.Btn("btUTParaShow");
            // a file without the command's entry (an older one) gets it
            File.WriteAllText("defaultcfg.xml", Regex.Replace(File.ReadAllText("defaultcfg.xml"), "<UTINTOCMDFLG [^>]*>", ""));
            d.Press(cfg, "添加全部"); d.Press(cfg, "完成"); d.Press(cfg, "取消");
        }
        Assert.Contains("UTINTOCMDFLG=\"True\"", File.ReadAllText("defaultcfg.xml"));
        Dtu.Until(() => d.Ui(() => All(Box(0))[2].Visible));
        // the first values back to the device, then the menu reads all ticked commands of the four tabs
        for (int t = 0; t < 4; t++) { Fill(t, orig[t]); Run(t, "btSetParas"); Fill(t, orig[t].Select(x => "").ToArray()); }
        d.Menu("LoadAllParasTripItem");
        Assert.Equal("参数导入成功!", d.Message());
        for (int t = 0; t < 4; t++) { Assert.Equal(orig[t], Vals(t).Take(orig[t].Length)); Tick(t, false); }
    }

    [Fact]
    public void ProgressDialogClosedByItsXCallsBackOnce()
    {
        int calls = 0;
        var f = d.Ui(() => { var p = new DialogForm(5); p.bfclose_cb = () => calls++; p.Show(); return p; });   // the progress dialog of 查询参数, its time-out 0.5 s
        d.Ui(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Dtu.Flat(f).First(c => c.Text == "X"), new object[] { EventArgs.Empty }));
        System.Threading.Thread.Sleep(1000);
        Assert.Equal(1, d.Ui(() => calls));
    }

    [Fact]
    public void RefusedValueIsListed()
    {
        cmdBox cacht = Cmds(Box(2)).First(c => c.Introduction == "通道1缓存时间");
        string old = d.Ui(() => { Dtu.Show(cacht).select.Checked = true; string o = cacht.Tpara[0].Text; cacht.Tpara[0].Text = "1秒"; return o; });
        var ar = d.Post(() => d.F<Button>("btSetParas").PerformClick());
        Assert.Equal("通道1缓存时间 设置失败；\r\n如有疑问可以查看串口接收日志！", d.Message());
        Dtu.Until(() => ar.IsCompleted);
        d.Ui(() => { cacht.select.Checked = false; cacht.Tpara[0].Text = old; });
    }

    [Fact]
    public void AtAndJatFiles()
    {
        string dir = Directory.CreateDirectory(Path.Combine(d.Dir, "atfiles")).FullName;
        for (int t = 0; t < 4; t++) Tick(t, false);
        var orig = Enumerable.Range(0, 4).Select(Vals).ToArray();
        var v = Enumerable.Range(0, 4).Select(Changed).ToArray();   // text boxes get "用户" added
        v[2][Array.IndexOf(d.Ui(() => Rows(2).Select(r => r.kind).ToArray()), "hex")] = string.Concat(Enumerable.Repeat("A5", 400));
        for (int t = 0; t < 4; t++) Fill(t, v[t]);
        string all = Saved("SaveAllParasAsFileTripItem", dir + "/all.at");
        string boxes = d.Ui(() => string.Concat(Enumerable.Range(0, 4).Select(t => Box(t).AllParasSave())));
        Assert.StartsWith(boxes, all);
        cmdBox uart1 = Cmds(Box(1))[0];
        d.Ui(() => uart1.select.Checked = true);
        string line = "AT+UART1=" + string.Join(",", v[1].Take(6)) + "\r\n";
        string sel = Saved("SaveAllCheckedAsFileTripItem", dir + "/sel.at");
        Assert.StartsWith(line, sel);
        Assert.DoesNotContain("AT+UART2=", sel);

        // .jat: packets of at most 1024 characters, packLen the length of their AT lines (UT, UART, ETH)
        var packs = Regex.Matches(Jat("SaveAllParasAsNetFileTripItem", dir + "/all.jat"), "\\{\"deviceId\":\"dev-1\",\"packLen\":(\\d+),\"packindex\":(\\d+)," +
            "\"dataType\":\"devCfg\",\"datas\":\\{\"(.*?)\"\\},\\}\r\n", RegexOptions.Singleline).Cast<Match>().ToArray();
        Assert.True(packs.Length > 1);
        Assert.All(packs, m => Assert.True(m.Length <= 1024 && m.Groups[1].Value == m.Groups[3].Length.ToString() && m.Groups[2].Value == Array.IndexOf(packs, m).ToString()));
        Assert.Equal(boxes.Substring(0, boxes.IndexOf("AT+MQTTHOST")), string.Concat(packs.Select(m => m.Groups[3].Value)));
        Assert.EndsWith(":" + line.Length + ",\"packindex\":0,\"dataType\":\"devCfg\",\"datas\":{\"" + line + "\"},}\r\n", Jat("SaveAllCheckedAsNetFileTripItem", dir + "/sel.jat"));
        d.Ui(() => uart1.select.Checked = false);

        // the saved file loads back into the tabs
        for (int t = 0; t < 4; t++) Fill(t, v[t].Select(x => "").ToArray());
        d.Menu("LoadParasFromFileTripItem"); FileDlg(dir + "/all.at");
        for (int t = 0; t < 4; t++) { int k = t; Dtu.Until(() => Vals(k).SequenceEqual(v[k])); Fill(t, orig[t]); }
    }

    [Fact]
    public void LoadRefusesEmptyAndNonAtFiles()
    {
        string dir = Directory.CreateDirectory(Path.Combine(d.Dir, "badatfiles")).FullName;
        File.WriteAllText(dir + "/empty.at", "");
        File.WriteAllText(dir + "/text.at", "UART1=9600\r\n");
        foreach (var (f, msg) in new[] { ("empty.at", "文件为空！"), ("text.at", "文件格式错误！") })
        {
            d.Menu("LoadParasFromFileTripItem"); FileDlg(dir + "/" + f);
            Assert.Equal(msg, d.Message());
        }
    }

    // Xlib, to close the other process's window as a window manager does (WM_DELETE_WINDOW)
    [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr dpy);
    [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr dpy, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr kids, out int n);
    [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr dpy, IntPtr w, out IntPtr name);
    [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr dpy, string name, bool onlyIfExists);
    [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr dpy, IntPtr w, bool propagate, IntPtr mask, ref XClientMessage ev);
    [DllImport("libX11.so.6")] static extern int XFlush(IntPtr dpy);
    [StructLayout(LayoutKind.Sequential, Size = 192)]
    struct XClientMessage { public int type; public IntPtr serial; public int sendEvent; public IntPtr display, window, messageType; public int format; public IntPtr l0, l1; }
    // the windows under w named title (Mono names a control's window by its text)
    static IntPtr[] Windows(IntPtr dpy, IntPtr w, string title)
    {
        XQueryTree(dpy, w, out _, out _, out IntPtr kids, out int n);
        var all = Enumerable.Range(0, n).Select(i => Marshal.ReadIntPtr(kids, i * IntPtr.Size)).ToArray();
        return all.Where(k => XFetchName(dpy, k, out IntPtr s) != 0 && Marshal.PtrToStringAnsi(s) == title).Concat(all.SelectMany(k => Windows(dpy, k, title))).ToArray();
    }

    // The exit test's program (this assembly run by mono): MainForm run as Program runs it, its port
    // (args[0]) opened through the port group as the user opens it
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        var f = new MainForm();
        Func<string, Control> c = n => (Control)typeof(MainForm).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        f.Shown += (s, e) => { c("combCom").Text = args[0]; ((Button)c("btSearchDev")).PerformClick(); };
        Application.Run(f);
    }

    [Fact]
    public void LastValuesLoadedAtStartAndSavedOnExit()
    {
        // the program itself, in a directory of its own holding a last-values file, closed with its port open
        string dir = Directory.CreateDirectory(Path.Combine(d.Dir, "exit")).FullName;
        string src = Path.GetDirectoryName(Directory.GetFiles(Path.Combine(Dtu.Root, "src", "bin"), "A600_4G_01_debugger.exe", SearchOption.AllDirectories).First());
        foreach (string f in Directory.GetFiles(src, "A600_4G_01_debugger.exe*").Concat(Directory.GetFiles(src, "System.*.dll")))
            File.Copy(f, Path.Combine(dir, Path.GetFileName(f)), true);
        File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(dir, "exit.exe"), true);
        File.WriteAllText(dir + "/lastparas.at", "AT+UART1=9600,8,2,EVEN,512,20\r\nAT+MQTTUSER=\"restart\"\r\n");
        IntPtr dpy = XOpenDisplay(IntPtr.Zero);
        string title = d.Ui(() => d.Form.Text);
        var mine = Windows(dpy, XDefaultRootWindow(dpy), title);
        var p = Process.Start(new ProcessStartInfo("mono", "exit.exe " + d.PortPath) { WorkingDirectory = dir, UseShellExecute = false });
        try
        {
            IntPtr win = IntPtr.Zero;
            Dtu.Until(() => (win = Windows(dpy, XDefaultRootWindow(dpy), title).Except(mine).FirstOrDefault()) != IntPtr.Zero && Windows(dpy, win, "关闭串口").Length > 0, 30000);
            var ev = new XClientMessage { type = 33, window = win, messageType = XInternAtom(dpy, "WM_PROTOCOLS", false), format = 32, l0 = XInternAtom(dpy, "WM_DELETE_WINDOW", false) };
            XSendEvent(dpy, win, false, IntPtr.Zero, ref ev);
            XFlush(dpy);
            Assert.True(p.WaitForExit(30000));
        }
        finally { if (!p.HasExited) p.Kill(); }
        string last = File.ReadAllText(dir + "/lastparas.at");
        Assert.Contains("AT+UART1=9600,8,2,EVEN,512,20\r\n", last);
        Assert.Contains("AT+MQTTUSER=\"restart\"\r\n", last);
        Assert.Contains("AT+LORAPARA=", last);
    }
}
