/*
 * Lists the document headers of one Belegart for reprinting and turns the selected header into an
 * MLReport for the print base class. Aktivieren takes the Belegart and header text first and then
 * calls the base, which reloads the list through InitViewLists. As a result, the list matches the
 * current Belegart. ErstelleReport reads only the list's selection, so it produces a document only
 * after the list has been filled and an entry chosen.
 */
using System;
using System.Windows.Forms;
using DAL.Common;
using DAL.Common.Reports;
using DAL.Firmendaten;
using DAL.Konfiguration;
using DAL.Kontakt;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Reprints documents of one Belegart, taken from the WiederholungsdruckEventArg of its menu
    /// entry; without one the last Belegart stays.
    /// </summary>
    public class WiederholungsdruckControl : DAL.Common.Forms.ControlPrint
    {
        /// <summary>
        /// Kept across activations; stays Rechnung until a menu entry hands in another kind.
        /// </summary>
        private Belegart _Belegart = Belegart.Rechnung;
        public ListBox ListBoxBelege = new ListBox();

        #region Konstruktoren

        public WiederholungsdruckControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Wiederholungsdruck";
            ListBoxBelege.SetBounds(8, 8, 600, 300);
            Controls.Add(ListBoxBelege);
        }

        #endregion

        #region Methoden

        public override void Aktivieren(EventArgs e)
        {
            WiederholungsdruckEventArg wea = e as WiederholungsdruckEventArg;
            // This must be set before base.Aktivieren, because that call reloads the list through
            // InitViewLists using _Belegart.
            if (wea != null) _Belegart = wea.Belegart;
            HeaderText = "Wiederholungsdruck " + _Belegart.ToString();
            base.Aktivieren(e);
        }

        public override void InitViewLists()
        {
            ListBoxBelege.Items.Clear();
            // Maps by name, e.g. Belegart.Rechnung becomes Kopfzeilenart.Rechnung; a Belegart
            // whose name has no Kopfzeilenart member makes Enum.Parse throw.
            Kopfzeilenart art = (Kopfzeilenart)Enum.Parse(typeof(Kopfzeilenart), _Belegart.ToString());
            // KeineAdresse takes headers of every customer; false leaves archived headers out.
            foreach (KopfzeileItemView kziv in _FirmenDaten.KopfzeilenViewList(art, KontakteItemView.KeineAdresse, false))
                ListBoxBelege.Items.Add(kziv);
        }

        /// <summary>
        /// The chosen document: kind, number, date, customer, text.
        /// </summary>
        protected override MLReport ErstelleReport()
        {
            MLReport r = new MLReport();
            r.Titel = "Wiederholungsdruck " + _Belegart.ToString();
            KopfzeileItemView kziv = ListBoxBelege.SelectedItem as KopfzeileItemView;
            // With nothing selected the report has only the generic title and no lines.
            if (kziv == null) return r;
            r.Titel = _Belegart.ToString() + " " + kziv.Nummer.ToString();
            r.Zeilen.Add("Belegart: " + _Belegart.ToString());
            r.Zeilen.Add("Nummer: " + kziv.Nummer.ToString());
            r.Zeilen.Add("Datum: " + kziv.Datum.ToString("dd.MM.yyyy"));
            r.Zeilen.Add("Kunde: " + kziv.Kontakt.ToString() + " " + kziv.MatchCode);
            r.Zeilen.Add("Text: " + kziv.Bezeichnung);
            return r;
        }

        #endregion
    }
}
