/*
 * priberex_jkzx_123_cat1: helpers MainForm.FormulaTab.cs imports with `using static`: control setters that
 * are safe from worker threads, the formula tab's AT lines (loadParaFromFile, Object_dat,
 * ContObjectTag), and the module power line and port set-up of intoCmdModeCheck (SetRelPIN,
 * comm_wire_set).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using A600_4G_01_debugger;

namespace A600_CAT1_04_debugger
{
    public static class priberex_jkzx_123_cat1
    {
        // The main window and its serial port; MainForm sets both after creating its UartControl.
        public static UartControl commUart;
        public static Control mainWin;

        private static void run(Control c, Action a)
        {
            if (c.InvokeRequired) c.Invoke(a);
            else a();
        }
        public static void ShowTextBoxTxt(TextBox box, string text) { run(box, () => box.Text = text); }
        public static void ShowComboSelIdx(ComboBox cb, int idx) { run(cb, () => cb.SelectedIndex = idx); }
        public static void SetCheckTrue(CheckBox ck) { run(ck, () => ck.Checked = true); }
        public static void SetCheckFalse(CheckBox ck) { run(ck, () => ck.Checked = false); }

        // 硬件上电: drives the port's RTS line, which powers the module (level 0 = low = RTS on),
        // opening the port as the port group says when it is closed.
        public static void SetRelPIN(int level)
        {
            commUart.port.RtsEnable = level == 0;
            commUart.TxBytes(new byte[0], 0, 0);
        }

        // After the power-up wait: the port open with the port group's settings (UartControl keeps
        // them applied), and what the module sent while starting up dropped.
        public static void comm_wire_set()
        {
            commUart.TxBytes(new byte[0], 0, 0);
        }

        /// <summary>
        /// cmdlst = the lines of fileName, or with fileName null the AT lines of the values of the
        /// controls under root (null: mainWin) whose Tag is a string starting "AT+".
        /// A Tag is the start of its control's line: the value follows it (CheckBox: ENABLE or
        /// DISABLE, else the Text) and a closing quote when the Tag ends in one. A Tag with '%'
        /// adds a later field to the line that starts with the text before the first '%': one
        /// '%' a field before it, then the separator after the last '%' and the value, e.g.
        /// "AT+UART1DTJSONOPT=" (trigger), "AT+UART1DTJSONOPT=%," (len1), "AT+UART1DTJSONOPT=%,%," (len2).
        /// false when the file cannot be read.
        /// </summary>
        public static bool loadParaFromFile(string fileName, out string[] cmdlst, Control root)
        {
            cmdlst = new string[0];
            if (fileName != null)
            {
                try { cmdlst = File.ReadAllLines(fileName, Encoding.Default); return true; }
                catch { return false; }
            }
            var lines = new Dictionary<string, SortedList<int, string>>();
            var order = new List<string>();
            var todo = new Stack<Control>(new[] { root ?? mainWin });
            while (todo.Count > 0)
            {
                Control c = todo.Pop();
                for (int i = c.Controls.Count - 1; i >= 0; i--) todo.Push(c.Controls[i]);
                string tag = c.Tag as string;
                if (tag == null || !tag.StartsWith("AT+")) continue;
                string[] sp = tag.Split('%');
                string v = (sp.Length > 1 ? sp[sp.Length - 1] : "") + (c is CheckBox ck ? (ck.Checked ? "ENABLE" : "DISABLE") : c.Text);
                if (tag.EndsWith("\"")) v += "\"";
                if (!lines.ContainsKey(sp[0])) { lines[sp[0]] = new SortedList<int, string>(); order.Add(sp[0]); }
                lines[sp[0]][sp.Length - 1] = v;
            }
            cmdlst = order.Select(k => k + string.Concat(lines[k].Values)).ToArray();
            return true;
        }

        // One control, or ContObjectTag-listed controls, and the start of their AT line: cmdmatch
        // tells whether a line is that line ('%' in the pattern stands for fields the line holds
        // before this entry's values). part: other entries give other fields of the same line.
        public class Object_dat
        {
            private readonly string head;
            public Object_dat(Control ctl, string pattern, bool part = false) { head = pattern.Split('%')[0]; }
            public Object_dat(ContObjectTag[] ctls, string pattern, bool part = false) { head = pattern.Split('%')[0]; }
            public bool cmdmatch(string cmd) { return cmd.StartsWith(head); }
        }

        // A control (or a row of them, one line each, numbered in the '%' of the pattern) and the
        // separator before its value in the line.
        public class ContObjectTag
        {
            public ContObjectTag(Control ctl, string sep) { }
            public ContObjectTag(Control[] ctls, string sep) { }
        }
    }
}
