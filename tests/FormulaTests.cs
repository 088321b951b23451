/* The formula tab (UART1/UART2/LORA template, formulas, trigger, outputs set and queried) and its lines in .at files. */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[Collection("dtu")]
public class FormulaTests
{
    readonly Dtu d;
    public FormulaTests(Dtu dtu) { d = dtu; }
    static readonly string[] Groups = { "groupBox6", "groupBox5", "groupBox4" };   //UART1, UART2, LORA

    // a group's value controls (each has the start of its AT line as Tag) and their values
    Control[] Boxes(Control root) => Dtu.Flat(root).Where(c => (c.Tag as string)?.StartsWith("AT+") == true).ToArray();
    /// <summary>
    /// One string per group: its boxes' values joined by "|", with a check box given as True or
    /// False, so whole groups can be compared at once.
    /// </summary>
    string[] Values() => d.Ui(() => Groups.Select(g => string.Join("|", Boxes(d.F<GroupBox>(g)).Select(c => c is CheckBox k ? k.Checked.ToString() : c.Text))).ToArray());
    /// <summary>
    /// Gives every AT-tagged box of the tab a value from a counter that starts at seed, so two
    /// seeds give different values. With seed 0, the first box gets n=1: a check box is cleared, a
    /// combo takes index 1, a text box gets "x*1+0.5". Every fourth box gets n divisible by 4, so a
    /// text box is emptied.
    /// </summary>
    void Fill(int seed) => d.Ui(() =>
    {
        Dtu.Show(d.F<GroupBox>("groupBox6"));
        int n = seed;
        foreach (Control c in Boxes(d.F<TabPage>("tabPageFormnal")))
        {
            n++;
            if (c is CheckBox k) k.Checked = n % 2 == 0;
            else if (c is ComboBox b) b.SelectedIndex = n % 3;
            else if (c.Name.StartsWith("txtLen")) c.Text = (100 + n).ToString();
            else if (c.Name.EndsWith("DtJsonFmt")) c.Text = "{\"温度" + n + "\":%,\"n\":\"" + c.Name + "\"}";
            else c.Text = n % 4 == 0 ? "" : "x*" + n + "+0.5";
        }
    });
    void Run(string button, string done, int groups)
    {
        d.Click(button);
        // The button reports one message per group handled, so each of them must read done.
        for (int i = 0; i < groups; i++) Assert.Equal(done, d.Message());
    }

    [Fact]
    public void SetThenQueryTheTickedGroups()
    {
        Fill(0);
        string[] set = Values();
        d.Ui(() => d.F<CheckBox>("checkFormulaSelectAll").Checked = true);
        Run("btSetParas", "设置完毕！", 3);

        Fill(1);
        string uart2 = Values()[1];
        // Only UART1 and LORA are queried, so UART2 keeps the Fill(1) values, which were never
        // sent.
        d.Ui(() => { d.F<CheckBox>("checkFormulaSelectAll").Checked = false; d.F<CheckBox>("checkUart1Formula").Checked = d.F<CheckBox>("checkLoraFormula").Checked = true; });
        Run("btSearchParas", "查询完毕！", 2);
        // The queried groups return to the values set earlier, while UART2 stays as filled.
        Assert.Equal(new[] { set[0], uart2, set[2] }, Values());
        // Select-all is ticked again so the later set sends every group.
        d.Ui(() => d.F<CheckBox>("checkFormulaSelectAll").Checked = true);

        // a value the device refuses is reported
        d.Ui(() => d.F<TextBox>("txtLen1Uart1").Text = "1k");
        Run("btUart1DtJsonFmtSet", "UART1 触发选项设置失败！\r\n", 1);
        // The valid length is put back so the tab does not keep the refused value.
        d.Ui(() => d.F<TextBox>("txtLen1Uart1").Text = "256");
    }

    // Mono's file dialog: the file name typed into its name box, then its Save/Open button
    void Answer(string title, string button, string path)
    {
        Form f = d.WaitForm(x => x.Text == title);
        d.Ui(() => Dtu.Flat(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
        d.Press(f, button);
    }

    [Fact]
    public void AtFileRestoresTheTab()
    {
        string path = Path.Combine(d.Dir, "formula.at");
        Fill(2);
        string[] saved = Values();
        d.Menu("SaveAllParasAsFileTripItem");
        Answer("Save As", "Save", path);
        // Saving ends after the dialog closes, so the test waits for the file.
        Dtu.Until(() => File.Exists(path));
        Assert.Contains("AT+UART2FMTNETEN=" + (d.Ui(() => d.F<CheckBox>("ckFmtOutNetUart2").Checked) ? "ENABLE" : "DISABLE") + "\r\n", File.ReadAllText(path));

        // New values first, so only the load can bring back the saved ones.
        Fill(3);
        d.Menu("LoadParasFromFileTripItem");
        Answer("Open", "Open", path);
        // Polled, since the tab is filled some time after the dialog closes.
        Dtu.Until(() => Values().SequenceEqual(saved));
    }
}
