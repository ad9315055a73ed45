/*
 * Edits the headers of one kind. The list shows those not archived; picking one copies its
 * customer number and text into the boxes, and Neu clears the selection so the next save creates a
 * header. Speichern loads the selected row into a Kopfzeile, so it updates that row, or with no
 * selection inserts a new one, then reloads the list.
 */
using System;
using System.Windows.Forms;
using DAL.Common;
using DAL.Firmendaten;
using DAL.Kontakt;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Lists the headers of one kind that are not archived, and creates or saves one.
    /// </summary>
    public class AuftragControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        private readonly Kopfzeilenart _Kopfzeilenart;

        #region Konstruktoren

        public AuftragControl(FirmenDaten fd, Kopfzeilenart Kopfzeilenart) : base(fd)
        {
            _Kopfzeilenart = Kopfzeilenart;
            InitializeComponent();
            // Other kinds keep whatever header the base class set.
            switch (Kopfzeilenart)
            {
                case Kopfzeilenart.Angebot: HeaderText = "Angebote"; break;
                // Headers of kind Rechnung are shown as "Aufträge".
                case Kopfzeilenart.Rechnung: HeaderText = "Aufträge"; break;
                case Kopfzeilenart.Materialzettel: HeaderText = "Materialscheine"; break;
                case Kopfzeilenart.Bestellung: HeaderText = "Bestellungen"; break;
            }
        }

        #endregion

        #region Designer

        public ListBox ListBoxKopfzeilen;
        public TextBox TextBoxKunde;
        public TextBox TextBoxBezeichnung;
        public Button ButtonNeu;
        public Button ButtonSpeichern;

        private void InitializeComponent()
        {
            ListBoxKopfzeilen = new ListBox();
            TextBoxKunde = new TextBox();
            TextBoxBezeichnung = new TextBox();
            ButtonNeu = new Button();
            ButtonSpeichern = new Button();
            Label LabelKunde = new Label();
            Label LabelBezeichnung = new Label();
            SuspendLayout();
            ListBoxKopfzeilen.SetBounds(8, 8, 600, 300);
            ListBoxKopfzeilen.SelectedIndexChanged += new EventHandler(ListBoxKopfzeilen_SelectedIndexChanged);
            LabelKunde.Text = "Kunde";
            LabelKunde.SetBounds(8, 320, 100, 20);
            TextBoxKunde.SetBounds(110, 318, 100, 20);
            LabelBezeichnung.Text = "Text";
            LabelBezeichnung.SetBounds(8, 348, 100, 20);
            TextBoxBezeichnung.SetBounds(110, 346, 498, 20);
            ButtonNeu.Text = "Neu";
            ButtonNeu.SetBounds(110, 378, 100, 24);
            ButtonNeu.Click += new EventHandler(ButtonNeu_Click);
            ButtonSpeichern.Text = "Speichern";
            ButtonSpeichern.SetBounds(220, 378, 100, 24);
            ButtonSpeichern.Click += new EventHandler(ButtonSpeichern_Click);
            Controls.AddRange(new Control[] { ListBoxKopfzeilen, LabelKunde, TextBoxKunde, LabelBezeichnung, TextBoxBezeichnung, ButtonNeu, ButtonSpeichern });
            ResumeLayout(false);
        }

        #endregion

        #region Methoden

        public override void InitViewLists()
        {
            ListBoxKopfzeilen.Items.Clear();
            // Passes KeineAdresse and false, so the list shows unarchived headers of this kind.
            foreach (KopfzeileItemView kziv in _FirmenDaten.KopfzeilenViewList(_Kopfzeilenart, KontakteItemView.KeineAdresse, false))
                ListBoxKopfzeilen.Items.Add(kziv);
        }

        private void ListBoxKopfzeilen_SelectedIndexChanged(object sender, EventArgs e)
        {
            KopfzeileItemView kziv = ListBoxKopfzeilen.SelectedItem as KopfzeileItemView;
            // SelectedItem is null after ClearSelected, and the boxes are left as they are.
            if (kziv == null) return;
            // The customer is shown and edited as a plain number that Speichern parses back.
            TextBoxKunde.Text = kziv.Kontakt.ToString();
            TextBoxBezeichnung.Text = kziv.Bezeichnung;
        }

        private void ButtonNeu_Click(object sender, EventArgs e)
        {
            // Clearing the selection makes the next save insert a new header instead of updating
            // one.
            ListBoxKopfzeilen.ClearSelected();
            TextBoxKunde.Text = "";
            TextBoxBezeichnung.Text = "";
        }

        private void ButtonSpeichern_Click(object sender, EventArgs e)
        {
            int Kunde;
            // Non-numeric input stops the save before anything is written.
            if (!int.TryParse(TextBoxKunde.Text, out Kunde))
            {
                MessageBox.Show("Bitte eine Kundennummer eingeben.", HeaderText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Kopfzeile kz = new Kopfzeile(_FirmenDaten, _Kopfzeilenart, false);
            KopfzeileItemView kziv = ListBoxKopfzeilen.SelectedItem as KopfzeileItemView;
            // Only a selected row is loaded, which makes the save an update; without one a new
            // number is taken.
            if (kziv != null) kz.Refresh(kziv, _FirmenDaten.Konstanten);
            kz.Kontakt = Kunde;
            kz.Bezeichnung = TextBoxBezeichnung.Text;
            kz.Speichern();
            // Reloading drops the selection, so a second save would insert.
            InitViewLists();
        }

        #endregion
    }
}
