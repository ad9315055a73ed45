/*
 * Lists activities as AktivitätItemView lines in a single filled ListBox and passes each selection
 * on through AktivitätSelected. The forward and backward methods let outside buttons step through
 * the list, loading it first if it is empty.
 */
using System;
using System.Windows.Forms;
using DAL.Firmendaten;
using DAL.Kontakt;

namespace DAL.Aktivitäten.Forms
{
    /// <summary>
    /// The company's activities of the Verantwortlicher in Benutzerfilter (all for AlleAdressen),
    /// dated from DatenEinlesenBegrenzung on. Selecting one raises AktivitätSelected with the
    /// activity as sender.
    /// </summary>
    public class AktivitätenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        public ListBox ListBoxAktivitäten = new ListBox();

        public event EventHandler AktivitätSelected;

        #region Konstruktoren

        public AktivitätenControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Aktivitäten";
            ListBoxAktivitäten.Dock = DockStyle.Fill;
            ListBoxAktivitäten.SelectedIndexChanged += new EventHandler(ListBoxAktivitäten_SelectedIndexChanged);
            Controls.Add(ListBoxAktivitäten);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Rebuilds the list from scratch on every call, so earlier entries and the selection are
        /// dropped.
        /// </summary>
        public override void InitViewLists()
        {
            ListBoxAktivitäten.Items.Clear();
            foreach (AktivitätItemView a in _FirmenDaten.AktivitätenViewList(_FirmenDaten.Benutzerfilter, KontakteItemView.AlleAdressen))
                ListBoxAktivitäten.Items.Add(a);
        }

        private void ListBoxAktivitäten_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires only when an item is selected and someone has subscribed.
            if (ListBoxAktivitäten.SelectedItem != null && AktivitätSelected != null)
                AktivitätSelected(ListBoxAktivitäten.SelectedItem, EventArgs.Empty);
        }

        public void ExternForwardActivity_Click(object sender, EventArgs e)
        {
            // Loads the list on first use, so the buttons work before the module was ever
            // activated.
            if (ListBoxAktivitäten.Items.Count == 0) InitViewLists();
            // With nothing selected the index is -1, so forward selects the first item. Setting
            // the index raises SelectedIndexChanged and thus AktivitätSelected.
            if (ListBoxAktivitäten.SelectedIndex < ListBoxAktivitäten.Items.Count - 1)
                ListBoxAktivitäten.SelectedIndex++;
        }

        public void ExternBackwardActivity_Click(object sender, EventArgs e)
        {
            if (ListBoxAktivitäten.Items.Count == 0) InitViewLists();
            // From -1 or 0 nothing moves; there is no wrap to the end.
            if (ListBoxAktivitäten.SelectedIndex > 0)
                ListBoxAktivitäten.SelectedIndex--;
        }

        #endregion
    }
}
