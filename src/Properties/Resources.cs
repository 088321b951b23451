/*
 * Stand-in for the designer-generated Resources class: blank placeholder art for the names the
 * forms use (paraCfgForm's panel background).
 */
using System.Drawing;
namespace A700_SSL_01_debugger.Properties
{
    internal class Resources
    {
        internal static Bitmap rendalix_log_128
        {
            get { return new Bitmap(128, 128); }
        }
    }
}
