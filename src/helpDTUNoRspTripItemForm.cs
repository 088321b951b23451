/*
 * Help window for "DTU does not answer" (menu helpDTUNoRspTripItem): a read-only list of the
 * usual causes.
 */
using System.Drawing;
using System.Windows.Forms;
namespace A600_4G_01_debugger
{
    public class helpDTUNoRspTripItemForm : Form
    {
        public helpDTUNoRspTripItemForm()
        {
            Text = "DTU无响应";
            ClientSize = new Size(420, 220);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                TabStop = false,
                Dock = DockStyle.Fill,
                Text = "DTU无响应时，请依次检查：\r\n\r\n" +
                       "1、端口号、波特率、数据位、停止位、校验位是否与DTU一致；\r\n" +
                       "2、DTU是否已上电（电源指示灯是否亮）；\r\n" +
                       "3、DTU是否处于配置模式（AT指令模式），可通过“进入配置模式”按钮或自定义标志进入；\r\n" +
                       "4、串口线是否接错，TX与RX是否接反，GND是否相连；\r\n" +
                       "5、串口是否被其他程序占用。"
            });
        }
    }
}
