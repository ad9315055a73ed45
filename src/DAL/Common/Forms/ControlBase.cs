using System;
using System.Windows.Forms;

namespace DAL.Common.Forms
{
    /// <summary>
    /// Base of every module. The constructor touches no database; the lists load in
    /// InitViewLists when the module is activated.
    /// </summary>
    public class ControlBase : UserControl
    {
        private string _HeaderText = "";
        private string _ProgID = "";

        #region Eigenschaften

        public string HeaderText
        {
            get { return _HeaderText; }
            set { _HeaderText = value; }
        }

        public string ProgID
        {
            get { return _ProgID; }
            set { _ProgID = value; }
        }

        public virtual bool Printable
        {
            get { return false; }
        }

        #endregion

        #region Methoden

        public virtual void InitViewLists()
        {
        }

        /// <summary>
        /// Called when the module is shown.
        /// </summary>
        public virtual void Aktivieren(EventArgs e)
        {
            InitViewLists();
        }

        #endregion
    }
}
