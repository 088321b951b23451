/*
 * Helpers that place a control relative to a reference control's position inside a given parent,
 * optionally resizing it and setting its text.
 */
using System.Windows.Forms;
using System.Drawing;

namespace A600_4G_01_debugger
{
    class controlAdd
    {
        public controlAdd()
        {

        }
        /// <summary>
        /// Places box at ctl's location plus the offsets; a width or height of 0 leaves that
        /// dimension unchanged. The offset is added to ctl.Location, which is relative to ctl's own
        /// parent, so it assumes that parent matches the given one.
        /// </summary>
        public void Add(Control ctl, TextBox box, int xofst, int yofst, int sizeX, int sizeY, Control parent)
        {
            box.Parent = parent;
            box.Location = new Point(ctl.Location.X + xofst, ctl.Location.Y + yofst);
            if (sizeX != 0)
            {
                box.Width = sizeX;
            }
            if (sizeY != 0)
            {
                box.Height = sizeY;
            }
        }
        public void Add(Control ctl, TextBox box, int xofst, int yofst, int sizeX, int sizeY, string text, Control parent)
        {
            box.Parent = parent;
            box.Location = new Point(ctl.Location.X + xofst, ctl.Location.Y + yofst);
            if (sizeX != 0)
            {
                box.Width = sizeX;
            }
            if (sizeY != 0)
            {
                box.Height = sizeY;
            }
            box.Text = text;
        }

        /// <summary>
        /// When autosize is true the given sizes are ignored entirely.
        /// </summary>
        public void Add(Control ctl, Label lab, int xofst, int yofst, int sizeX, int sizeY, string text, bool autosize, Control parent)
        {
            lab.Parent = parent;
            lab.Location = new Point(ctl.Location.X + xofst, ctl.Location.Y + yofst);
            if (!autosize)
            {
            if (sizeX != 0)
            {
                lab.Width = sizeX;
            }
            if (sizeY != 0)
            {
                lab.Height = sizeY;
            }
            }
            lab.Text = text;
        }

        public void Add(Control ctl, Button btn, int xofst, int yofst, int sizeX, int sizeY, string text,Control parent)
        {
            btn.Parent = parent;
            btn.Location = new Point(ctl.Location.X + xofst, ctl.Location.Y + yofst);
            if (sizeX != 0)
            {
                btn.Width = sizeX;
            }
            if (sizeY != 0)
            {
                btn.Height = sizeY;
            }
            btn.Text = text;
        }

        /// <summary>
        /// Takes no height, and also sets the drop-down and flat styles.
        /// </summary>
        public void Add(Control ctl, ComboBox box, int xofst, int yofst,int sizeX,  string text, Control parent,ComboBoxStyle style, FlatStyle fatstyle)
        {
            box.Parent = parent;
            box.Location = new Point(ctl.Location.X + xofst, ctl.Location.Y + yofst);
            if (sizeX != 0)
            {
                box.Width = sizeX;
            }

            box.Text = text;
            box.DropDownStyle = style;
            box.FlatStyle = fatstyle ;
        }
    }
}
