/*
 * form_switch: one page of the setup wizards (guide tab). It shows an explanation at the top, one
 * labelled text box or drop-down list a field, and the page's buttons at the bottom right; it
 * returns the text of the pressed button ("" when the window is closed without one) and, for
 * pages with fields, the field values after it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A600_CAT1_04_debugger
{
    // Kind of a wizard field: plain text box, or drop-down list of the choices given.
    public enum CtlType
    {
        ctltype_text,
        ctltype_comb,
    }

    public class form_switch : Form
    {
        private const int W = 520;                // client width
        private readonly Label lbText;
        private readonly Button[] bts;
        private Control[] fieldCtls = new Control[0];
        private string pressed = "";

        public form_switch(string title, string text, string[] buttons)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            lbText = new Label { Text = text, Location = new Point(12, 12), AutoSize = true, MaximumSize = new Size(W - 24, 0) };
            Controls.Add(lbText);
            bts = new Button[buttons.Length];
            for (int i = 0; i < buttons.Length; i++)
            {
                bts[i] = new Button { Text = buttons[i], Name = "bt" + i, Size = new Size(80, 28) };
                bts[i].Click += (s, e) => { pressed = ((Button)s).Text; Close(); };
                Controls.Add(bts[i]);
            }
        }

        /// <summary>
        /// Shows the page without fields; returns the pressed button's text, "" when closed without one.
        /// </summary>
        public new string ShowDialog()
        {
            Arrange(lbText.GetPreferredSize(new Size(W - 24, 0)).Height + 24);
            pressed = "";
            base.ShowDialog();
            return pressed;
        }

        /// <summary>
        /// Shows the page with one row a field. fields[i] is the label line, followed for
        /// ctltype_comb by one choice a line; initial[i] is the value shown (for a list, the text
        /// of the choice to select; the first choice when it is none of them).
        /// Returns { pressed button text or "", value of field 1, ... }.
        /// </summary>
        public string[] ShowDialog(string[] fields, CtlType[] kinds, string[] initial)
        {
            foreach (Control c in fieldCtls) Controls.Remove(c);
            fieldCtls = new Control[fields.Length * 2];
            int y = lbText.GetPreferredSize(new Size(W - 24, 0)).Height + 24;
            for (int i = 0; i < fields.Length; i++)
            {
                string[] lines = fields[i].TrimEnd('\n').Split('\n');
                string init = (initial != null && i < initial.Length) ? initial[i] : null;
                Control f;
                if (kinds[i] == CtlType.ctltype_comb)
                {
                    ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    for (int k = 1; k < lines.Length; k++) cb.Items.Add(lines[k]);
                    if (cb.Items.Count > 0) cb.SelectedIndex = Math.Max(0, cb.Items.IndexOf(init ?? ""));
                    f = cb;
                }
                else
                {
                    f = new TextBox { Text = init ?? "" };
                }
                f.Name = "field" + i;
                f.Location = new Point(220, y);
                f.Width = W - 232;
                fieldCtls[2 * i] = new Label { Text = lines[0], Location = new Point(12, y + 4), AutoSize = false, Size = new Size(204, 20) };
                fieldCtls[2 * i + 1] = f;
                y += 30;
            }
            Controls.AddRange(fieldCtls);
            Arrange(y + 6);
            pressed = "";
            base.ShowDialog();
            string[] ret = new string[fields.Length + 1];
            ret[0] = pressed;
            for (int i = 0; i < fields.Length; i++) ret[i + 1] = fieldCtls[2 * i + 1].Text;
            return ret;
        }

        // Puts the buttons at the bottom right under the rows, which end at y.
        private void Arrange(int y)
        {
            for (int i = 0; i < bts.Length; i++)
                bts[i].Location = new Point(W - 12 - (bts.Length - i) * 88 + 8, y + 8);
            ClientSize = new Size(W, y + 48);
        }
    }
}
