/*
 * Lists the company's addresses with Gelöscht = 0, ordered by Nummer, above a docked activities
 * panel that follows the selection. InitViewLists reloads the list and restores the earlier
 * selection by Nummer; a change of selection refills or clears the activities panel;
 * AktivitätSelected lets an activity chosen elsewhere select its address, loading the list first
 * if it is still empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DAL.Aktivitäten;
using DAL.Firmendaten;

namespace DAL.Kontakt.Forms
{
    /// <summary>
    /// The company's addresses that are not deleted, and the activities of the selected one.
    /// </summary>
    public class KontakteControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        public ListBox ListBoxAdressen = new ListBox();
        private readonly KontaktAktivitätenControl _AktivitätenControl = new KontaktAktivitätenControl();

        #region Konstruktoren

        public KontakteControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Adressen";
            ListBoxAdressen.Dock = DockStyle.Fill;
            ListBoxAdressen.SelectedIndexChanged += new EventHandler(ListBoxAdressen_SelectedIndexChanged);
            // Added after the fill list so that the bottom panel is docked first and the list
            // keeps the rest.
            _AktivitätenControl.Dock = DockStyle.Bottom;
            _AktivitätenControl.Height = 200;
            Controls.Add(ListBoxAdressen);
            Controls.Add(_AktivitätenControl);
        }

        #endregion

        /// <summary>
        /// The activities of the selected address.
        /// </summary>
        public KontaktAktivitätenControl AktivitätenControl
        {
            get { return _AktivitätenControl; }
        }

        #region Methoden

        /// <summary>
        /// Reloads the addresses; the selected one stays selected.
        /// </summary>
        public override void InitViewLists()
        {
            // The selection is remembered by Nummer rather than by object, because the reload
            // creates new KontakteItemView instances.
            KontakteItemView Auswahl = ListBoxAdressen.SelectedItem as KontakteItemView;
            ListBoxAdressen.Items.Clear();
            using (IDataReader r = _FirmenDaten.Befehl("SELECT Nummer, MatchCode, Zuname, Vorname FROM $ADRESSEN$ WHERE Gelöscht = 0 ORDER BY Nummer").ExecuteReader())
                while (r.Read()) ListBoxAdressen.Items.Add(new KontakteItemView(r));
            // Selecting again changes the index and so refreshes the activities panel; if the
            // address has gone, Auswählen leaves nothing selected.
            if (Auswahl != null) Auswählen(Auswahl.Nummer);
        }

        private void Auswählen(int Nummer)
        {
            foreach (KontakteItemView k in ListBoxAdressen.Items)
            {
                if (k.Nummer != Nummer) continue;
                ListBoxAdressen.SelectedItem = k;
                return;
            }
            // Reached only when no listed address has this Nummer, for example a deleted one that
            // the WHERE clause leaves out.
            ListBoxAdressen.SelectedIndex = -1;
        }

        private void ListBoxAdressen_SelectedIndexChanged(object sender, EventArgs e)
        {
            KontakteItemView k = ListBoxAdressen.SelectedItem as KontakteItemView;
            // With no selection the panel is emptied, so it never shows the activities of an
            // address that is no longer selected.
            if (k != null) _AktivitätenControl.Anzeigen(_FirmenDaten, k);
            else _AktivitätenControl.ListBoxAktivitäten.Items.Clear();
        }

        /// <summary>
        /// Selects the address of the activity given as sender; none when it is not listed.
        /// </summary>
        public void AktivitätSelected(object sender, EventArgs e)
        {
            AktivitätItemView a = sender as AktivitätItemView;
            if (a == null) return;
            // An empty list means the addresses were not loaded yet, so they are loaded once
            // before searching.
            if (ListBoxAdressen.Items.Count == 0) InitViewLists();
            Auswählen(a.Kontakt);
        }

        #endregion
    }
}
