// Stand-in for the bought Teslab Outlookbar control (see OutlookBar.cs).
using System.Windows.Forms;

namespace Teslab.Outlookbar
{
    /// <summary>
    /// One band of the bar: its name on the button and the control shown while it is current.
    /// </summary>
    public class OutlookBarBand
    {
        public readonly string Name;
        public readonly Control ChildControl;

        public OutlookBarBand(string name, string security, Control child)
        {
            Name = name;
            ChildControl = child;
        }
    }
}
