/* The LAN discovery dialog lists the stand-in's answer (stubs/DtuStub/Discovery.cs) on loopback. */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[Collection("dtu")]
public class DiscoveryTests
{
    readonly Dtu d;
    public DiscoveryTests(Dtu dtu) { d = dtu; }

    [Fact]
    public void DialogListsTheStandIn()
    {
        d.Call("DiscoveryDevToolStrip_Click", null, EventArgs.Empty);
        Form f = d.WaitForm(x => x.Text == "从计算机所在的局域网查询同款设备");
        var view = d.Ui(() => f.Controls.OfType<DataGridView>().First());
        Func<string> row = () => d.Ui(() => view.Rows.Count > 1 ? $"{view[0, 0].Value}-ip:{view[1, 0].Value},mac:{view[2, 0].Value}" : "");
        Func<string> answer = () => { lock (Dtu.Log) return Dtu.Log.LastOrDefault(l => l.StartsWith("A700-SSL(02)???< -> "))?.Substring(20); };
        Dtu.Until(() => answer() != null && row() == answer());
        Assert.StartsWith("A700-SSL(02)-v1.0.0-ip:", row());

        // Rows are cleared first, so the next match shows that pressing the button filled the grid
        // again.
        d.Ui(() => view.Rows.Clear());
        d.Press(f, "发现同款设备");
        Dtu.Until(() => row() == answer());
        d.Ui(() => f.Close());
    }
}
