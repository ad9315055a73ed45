using System;
using System.Collections;
using System.Windows.Forms;
using DAL.Common;
using DAL.Firmendaten;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Lists Kopfzeilen with check boxes; the button turns each ticked one into a new Rechnung of
    /// the same customer and text and archives the source.
    /// </summary>
    public abstract class AuftragserstellungControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        /// <summary>
        /// The headers to choose from; set by the subclass before base.InitViewLists().
        /// </summary>
        protected ArrayList Kopfzeilen = new ArrayList();

        #region Konstruktoren

        public AuftragserstellungControl(FirmenDaten fd) : base(fd)
        {
            HeaderText = "Auftragserstellung";
            CheckedListBoxKopfzeilen = new CheckedListBox();
            CheckedListBoxKopfzeilen.SetBounds(8, 8, 600, 300);
            CheckedListBoxKopfzeilen.CheckOnClick = true;
            ButtonAuftragserstellung = new Button();
            ButtonAuftragserstellung.Text = "Aufträge erstellen";
            ButtonAuftragserstellung.SetBounds(8, 318, 160, 24);
            ButtonAuftragserstellung.Click += new EventHandler(ButtonAuftragserstellung_Click);
            Controls.Add(CheckedListBoxKopfzeilen);
            Controls.Add(ButtonAuftragserstellung);
        }

        #endregion

        public CheckedListBox CheckedListBoxKopfzeilen;
        public Button ButtonAuftragserstellung;

        #region Methoden

        public override void InitViewLists()
        {
            CheckedListBoxKopfzeilen.Items.Clear();
            foreach (KopfzeileItemView kziv in Kopfzeilen)
                CheckedListBoxKopfzeilen.Items.Add(kziv);
        }

        /// <summary>
        /// The full header of a listed row.
        /// </summary>
        protected abstract Kopfzeile GetKopfzeile(KopfzeileItemView kziv);

        private void ButtonAuftragserstellung_Click(object sender, EventArgs e)
        {
            foreach (KopfzeileItemView kziv in CheckedListBoxKopfzeilen.CheckedItems)
            {
                Kopfzeile Quelle = GetKopfzeile(kziv);
                Kopfzeile Auftrag = new Kopfzeile(_FirmenDaten, Kopfzeilenart.Rechnung, false);
                Auftrag.Kontakt = Quelle.Kontakt;
                Auftrag.Bezeichnung = Quelle.Bezeichnung;
                Auftrag.Speichern();
                Quelle.Archiviert = true;
                Quelle.Speichern();
            }
            InitViewLists();
        }

        #endregion
    }
}
