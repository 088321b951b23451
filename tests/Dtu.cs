/*
 * Test fixture: the main window as Program creates it, on an STA thread of its own, talking over a
 * socat pty pair to the device stand-in (stubs/DtuStub). Tests reach controls and handlers through
 * the window's own fields and press its buttons and menus; modal dialogs are answered from here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using A600_4G_01_debugger;
using Xunit;

[CollectionDefinition("dtu")]
public class DtuCollection : ICollectionFixture<Dtu> { }

public sealed class Dtu : IDisposable
{
    public static readonly string Root = FindRoot();
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "dtutest" + Process.GetCurrentProcess().Id);
    public string PortPath => Path.Combine(Dir, "host");
    public MainForm Form;
    string gone;   // how the window went, told by the tests that follow
    public static readonly List<string> Log = new List<string>();
    private Process socat, stub;

    static string FindRoot()
    {
        string d = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d);
        return d;
    }

    public Dtu()
    {
        Directory.CreateDirectory(Dir);
        socat = Start("socat", $"pty,raw,echo=0,link={Dir}/dev pty,raw,echo=0,link={Dir}/host");
        for (int i = 0; i < 100 && !(File.Exists(Dir + "/dev") && File.Exists(Dir + "/host")); i++) Thread.Sleep(50);
        StartStub();
        var ui = new Thread(() =>
        {
            Application.EnableVisualStyles();
            var f = new MainForm();
            f.Load += (s, e) => Form = f;   //after MainForm_Load: under Mono, tab pages first shown before Load get controls whose Invoke never returns
            f.HandleDestroyed += (s, e) => gone = "window destroyed at\n" + Environment.StackTrace;
            try { Application.Run(f); } catch (Exception e) { gone = "window thread ended by " + e; }
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        Until(() => Form != null && Form.IsHandleCreated && Form.Visible && Form.InvokeRequired, 20000);
        Ui(() => { F<ComboBox>("combCom").Text = PortPath; F<Button>("btSearchDev").PerformClick(); });
        Until(() => Ui(() => F<UartControl>("uart").port.IsOpen), 5000);
    }

    public void StartStub()
    {
        string exe = Directory.GetFiles(Path.Combine(Root, "stubs", "DtuStub", "bin"), "DtuStub.dll", SearchOption.AllDirectories).First();
        stub = Start("dotnet", $"\"{exe}\" {Dir}/dev");
        stub.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Log) Log.Add(e.Data); };
        stub.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (Log) Log.Add(e.Data); };
        stub.BeginOutputReadLine();
        stub.BeginErrorReadLine();
    }

    static Process Start(string file, string args)
    {
        var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        psi.EnvironmentVariables.Remove("LD_PRELOAD");
        return Process.Start(psi);
    }

    public void Dispose()
    {
        foreach (var p in new[] { stub, socat }) try { p.Kill(); } catch { }
    }

    // --- helpers ---
    public T F<T>(string name) =>
        (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
    MainForm Live() => Form.IsHandleCreated || gone == null ? Form : throw new InvalidOperationException(gone);
    public void Ui(Action a) => Live().Invoke(a);
    public T Ui<T>(Func<T> f) => (T)Live().Invoke(f);
    // Runs a handler that may open modal dialogs; returns at once.
    public IAsyncResult Post(Action a) => Live().BeginInvoke(a);
    public void Click(string name) => Post(() => Show(F<Button>(name)).PerformClick());
    // Brings the tab pages holding c to the front (a hidden button ignores PerformClick).
    public static T Show<T>(T c) where T : Control
    {
        for (Control p = c; p != null; p = p.Parent)
            if (p is TabPage tp) ((TabControl)tp.Parent).SelectedTab = tp;
        return c;
    }
    public void Btn(string name) => Ui(() => Show(F<Button>(name)).PerformClick());
    public void Menu(string name) => Post(() => F<ToolStripMenuItem>(name).PerformClick());
    public void Call(string method, params object[] args) =>
        Post(() => typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args));

    public static void Until(Func<bool> cond, int ms = 10000)
    {
        var sw = Stopwatch.StartNew();
        while (!cond())
        {
            if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("condition not met; device log:\n" + string.Join("\n", Log));
            Thread.Sleep(50);
        }
    }

    public Form WaitForm(Func<Form, bool> pred, int ms = 15000)
    {
        Form f = null;
        Until(() => (f = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x != Form && x.Visible && pred(x)))) != null, ms);
        return f;
    }

    public static string MsgText(Form f) =>
        f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string;

    // Waits for a message box, closes it and returns its text.
    public string Message(int ms = 15000)
    {
        Form f = WaitForm(x => MsgText(x) != null, ms);
        string t = MsgText(f);
        Ui(() => f.Close());
        // a box's modal loop (on a worker's thread too) disables the other windows until it ends:
        // wait for the main window to take clicks again, or for the next dialog
        Until(() => Ui(() => !f.Visible && (Form.Enabled || Application.OpenForms.Cast<Form>().Any(x => x != Form && x != f && x.Visible))));
        return t;
    }

    // Presses the button with this text on an open dialog.
    public void Press(Form f, string text) =>
        Ui(() => f.Controls.Cast<Control>().SelectMany(Flat).OfType<Button>().First(b => b.Text == text).PerformClick());
    public static IEnumerable<Control> Flat(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Flat));
}
