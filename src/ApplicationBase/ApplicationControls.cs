using System.Collections;
using DAL.Common.Forms;

namespace ApplicationBase
{
    /// <summary>
    /// The modules of one company, by key, and which of them is active.
    /// </summary>
    public class ApplicationControls
    {
        private readonly Hashtable _Controls = new Hashtable();

        public object CurrentActiveControlKey;

        public ControlBase this[object key]
        {
            get { return (ControlBase)_Controls[key]; }
            set { _Controls[key] = value; }
        }

        public ICollection AllControls
        {
            get { return _Controls.Values; }
        }

        public ControlBase CurrentActiveControl
        {
            get { return this[CurrentActiveControlKey]; }
        }
    }
}
