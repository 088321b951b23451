/* The 网络 tab's addresses and MAC, the LORA tab against the stand-in's LORA module, and its .at block. */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[Collection("dtu")]
public class NetLoraTests
{
    readonly Dtu d;
    public NetLoraTests(Dtu dtu) { d = dtu; }

    void Tab(string text)
    {
        // Mono sets the window's thread only after MainForm_Load (1 s); until then d.Ui runs on this thread and the tab's
        // controls would be created here, where the handlers' worker threads cannot Invoke them
        Dtu.Until(() => d.Form.InvokeRequired);
        d.Ui(() => { var t = d.F<TabControl>("tabParaBoxes"); t.SelectedTab = t.TabPages.Cast<TabPage>().First(p => p.Text == text); });
    }

    [Fact]
    public void NetworkTabSetsAddressesAndMacAndQueriesThemBack()
    {
        var boxes = new[] { "labelstaticip", "labelstaticmsk", "labelstaticgw", "textDns", "labelmac" }
            .SelectMany(n => Enumerable.Range(0, n == "labelmac" ? 6 : 4).Select(i => d.F<TextBox>(n + i))).ToArray();
        Func<string[]> shown = () => d.Ui(() => boxes.Select(b => b.Text).ToArray());
        Action<string[]> fill = v => d.Ui(() => { for (int i = 0; i < boxes.Length; i++) boxes[i].Text = v[i]; });
        Func<string[]> query = () =>
        {
            fill(new string[boxes.Length]);
            d.Btn("btSearchParas");
            Dtu.Until(() => shown().All(x => x != ""));
            return shown();
        };
        Tab("网络");
        string[] old = query();
        foreach (var l in new[] { "labellocip", "labelmsk", "labelgw", "labeldns" })
            Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", d.Ui(() => d.F<Label>(l).Text));

        string[] mine = "10 1 2 3 255 255 0 0 10 1 2 1 8 8 4 4 02 1A 2B 3C 4D 5E".Split(' ');
        fill(mine);
        d.Click("btSetParas");
        Assert.Equal("参数保存成功！", d.Message());
        Assert.Equal(mine, query());

        fill(old);   // the device's addresses as they were
        d.Click("btSetParas");
        Assert.Equal("参数保存成功！", d.Message());
    }

    // every value the LORA tab shows, in a fixed order
    string[] Lora() => d.Ui(() => Dtu.Flat(d.F<Panel>("panel2")).Select(c =>
        c is TextBox ? c.Text : c is CheckBox k ? k.Checked.ToString() : c is RadioButton r ? r.Checked.ToString() :
        c is ComboBox b ? b.SelectedIndex.ToString() : null).Where(x => x != null).ToArray());

    // as the user changes the tab: every box, tick and choice differs from what was set
    void Scramble() => d.Ui(() =>
    {
        foreach (Control c in Dtu.Flat(d.F<Panel>("panel2")))
            if (c is TextBox) c.Text = "";
            else if (c is CheckBox k && !k.Name.StartsWith("ishex")) k.Checked = !k.Checked;
            else if (c is ComboBox b) b.SelectedIndex = b.SelectedIndex == 0 ? 1 : 0;
        d.F<RadioButton>("rbhshst").Checked = true;
    });

    void Query(bool answered)
    {
        d.Ui(() => d.F<TextBox>("txtAes").Text = "");
        d.Btn("btSearchParas");
        if (answered) Dtu.Until(() => d.Ui(() => d.F<TextBox>("txtAes").Text) != "");
        else Assert.Equal("LORA参数查询失败！", d.Message());
    }

    void Into() { d.Btn("btLoraIntoCmd"); Dtu.Until(() => d.F<bool>("into_lora_Cmd")); }
    void Out() { d.Btn("btLoraOutCmd"); Dtu.Until(() => !d.F<bool>("into_lora_Cmd")); }

    // the user fills every box, tick and choice of the tab; channel 300 needs all 9 bits, retransmit count shown in hex
    void Fill(string aes)
    {
        d.Ui(() =>
        {
            d.F<ComboBox>("cbairspeed").SelectedIndex = 5; d.F<ComboBox>("cbsendpower").SelectedIndex = 2; d.F<ComboBox>("cblorawkmode").SelectedIndex = 1;
            d.F<CheckBox>("ishexchannel").Checked = false; d.F<CheckBox>("ishexretransCnt").Checked = false;
            var v = new Dictionary<string, string> { ["channel"] = "300", ["locgroup"] = "7", ["locaddr"] = "200", ["dstgroup"] = "9", ["dstAddr"] = "255",
                ["nextGroup"] = "1", ["nextAddr"] = "2", ["laskGroup"] = "3", ["lastAddr"] = "4", ["lorapacklen"] = "128", ["pakTim"] = "500",
                ["sleeptim"] = "2", ["retransCnt"] = "10", ["retransTim"] = "2000", ["Aes"] = aes, ["spltdata"] = "0D0A" };
            foreach (var kv in v) d.F<TextBox>("txt" + kv.Key).Text = kv.Value;
            int i = 0;
            foreach (var k in Dtu.Flat(d.F<Panel>("panel2")).OfType<CheckBox>().Where(k => k.Name.StartsWith("ck"))) k.Checked = i++ % 2 == 0;
            // 从机 chosen where the user clicks it: its round button
            var slave = d.F<RadioButton>("rbhsslave");
            ((RadioButton)slave.Parent.GetChildAtPoint(new System.Drawing.Point(slave.Left + 7, slave.Top + 8))).PerformClick();
            d.F<CheckBox>("ishexchannel").Checked = true; d.F<CheckBox>("ishexretransCnt").Checked = true;
        });
        Assert.Equal("12C", d.Ui(() => d.F<TextBox>("txtchannel").Text));
        Assert.Equal("A", d.Ui(() => d.F<TextBox>("txtretransCnt").Text));
        Assert.True(d.Ui(() => d.F<RadioButton>("rbhsslave").Checked));
    }

    [Fact]
    public void LoraTabWritesTheModuleAndReadsItBack()
    {
        Tab("LORA");
        Into();
        Fill("00112233445566778899AABBCCDDEEFF");
        string[] written = Lora();
        d.Click("btSetParas");
        Assert.Equal("lora参数设置成功!", d.Message());

        Scramble();
        Query(true);
        Assert.Equal(written, Lora());
        d.Ui(() => { d.F<CheckBox>("ishexchannel").Checked = false; d.F<CheckBox>("ishexretransCnt").Checked = false; });
        Assert.Equal("300", d.Ui(() => d.F<TextBox>("txtchannel").Text));
        Assert.Equal("10", d.Ui(() => d.F<TextBox>("txtretransCnt").Text));
        Out();
    }

    [Fact]
    public void LoraFactoryResetThenQueryOutsideLoraModeFails()
    {
        Tab("LORA");
        Into();
        Fill("0102");
        d.Click("btSetParas");
        Assert.Equal("lora参数设置成功!", d.Message());
        int from; lock (Dtu.Log) from = Dtu.Log.Count;
        d.Btn("btLoraFacReset");   // enters LORA mode itself and leaves it
        Dtu.Until(() => { lock (Dtu.Log) return Dtu.Log.Skip(from).SkipWhile(l => l != "LORA 80 23 01").Contains("AT+LORACMD=OUT"); });
        Query(false);

        d.Ui(() => { d.F<CheckBox>("ishexchannel").Checked = false; d.F<CheckBox>("ishexretransCnt").Checked = false; });
        Into();
        Query(true);
        Assert.Equal(new[] { "10", "0", "1", "240", "100", "0", "3", "1000", "2", "0" },   // 出厂参数（见 LoraModule.cs）
            d.Ui(() => new[] { "txtchannel", "txtlocgroup", "txtlocaddr", "txtlorapacklen", "txtpakTim", "txtsleeptim", "txtretransCnt", "txtretransTim" }
                .Select(n => d.F<TextBox>(n).Text).Concat(new[] { "cbairspeed", "cbsendpower" }.Select(n => d.F<ComboBox>(n).SelectedIndex.ToString()))));
        Assert.True(d.Ui(() => d.F<RadioButton>("rbhsslave").Checked));
        Out();
    }

    [Fact]
    public void LoraBlockOfAtFileComesBackOnLoad()
    {
        Tab("LORA");
        string path = Path.Combine(d.Dir, "lora.at");
        Fill("A55A0000000000000000000000000001");
        d.Ui(() => d.F<TextBox>("txtLoraDtJsonFmt").Text = "{\"温度\":%}");   // the block follows lines longer in bytes than in characters
        string[] saved = Lora();
        d.Menu("SaveAllParasAsFileTripItem");
        Form f = d.WaitForm(x => x.Text == "Save As");
        d.Ui(() => Dtu.Flat(f).OfType<ComboBox>().First(c => c.Text == "All_ATcmds.at").Text = path);
        d.Press(f, "Save");
        Dtu.Until(() => File.Exists(path) && new FileInfo(path).Length > 0);

        Scramble();
        d.Call("atfileLoadToboxes", path);   // as the menu's load and MainForm_Load (the last values at start) run it
        Dtu.Until(() => d.Ui(() => d.F<TextBox>("txtAes").Text) != "");
        Assert.Equal(saved, Lora());
    }
}
