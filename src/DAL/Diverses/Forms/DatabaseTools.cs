/*
 * Provides a panel of buttons that purge rows from company database tables. Two buttons run a
 * fixed DELETE after a Yes/No prompt. The other six first fetch a cut-off date through
 * GetKonstantenWert from a PROGSCHALTER constant and show it in the label beside the button. They
 * then reject values shorter than 10 characters, rebuild the value as a SQL date, ask for
 * confirmation and delete rows whose date column lies before it. Every statement names its tables
 * as $NAME$ placeholders, which _FirmenDaten.Tabellennamen.ReplaceTablenames resolves, and runs on
 * _FirmenDaten.Database.ServerConnection; a failure shows a warning and the handler still reports
 * that it has finished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Resources;

using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Stammdaten;
using DBAL.SQL.Client;
using DAL.Common.Forms;
namespace DAL.Diverses.Forms
{
    /// <summary>
    /// All database access goes through the inherited _FirmenDaten and sits inside try blocks, so a
    /// failure there ends in a warning box instead of an exception leaving the click handler.
    /// </summary>
    public class DatabaseTools : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Konstruktoren

        /// <summary>
        /// The cast gives the null literal a type, so the base constructor that takes a FirmenDaten
        /// is the one chosen.
        /// </summary>
        public DatabaseTools() : base((FirmenDaten)null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the same layout as the parameterless constructor, but hands the given company
        /// data to the base.
        /// </summary>
        public DatabaseTools(FirmenDaten fd) : base(fd)
        {
            InitializeComponent();
        }


        #endregion

        #region Designer

        /// <summary>
        /// Starts the Gelöscht = 1 address purge; that handler reads no constant, so this button
        /// has no value label.
        /// </summary>
        private Button ButtonAdressenEntfernen_nurGelöschte;
        
        

        private Button ButtonAdressAktivitaetenPerTerminLoeschen;
        /// <summary>
        /// Each LabelAnzeige field next to a button shows the raw constant that the button's
        /// handler has just read; its designer text is a placeholder, replaced on the first click.
        /// </summary>
        private Label LabelAnzeigeAktivitaetenTermindatum;
        private Button ButtonKundeninfoLoeschen;
        private Label LabelAnzeigeDatensicherungshinweis;
        /// <summary>
        /// Wired to TestFuerNeugierige_Click, which runs a DELETE once the user answers Yes.
        /// </summary>
        private Button ButtonTestFuerNeugierige;
        private Button ButtonLagerbewegungenLoeschen;
        private Label LabelAnzeigeLagerbewegungenLoeschdatum;
        private Button ButtonEinkaufskonditionenLoeschen;
        private Label LabelAnzeigeEinkaufskonditionenGueltigBis;
        private Button ButtonVerkaufskonditionenLoeschen;
        private Label LabelAnzeigeVerkaufskonditionenGueltigBis;
        private Button ButtonVertreterprovisionenLoeschen;
        private Label LabelAnzeigeVertreterprovisionenGueltigBis;
        private Label LabelAnzeigeKundeninfoLoeschdatum;

        /// <summary>
        /// Configures each control first and adds them all to Controls between SuspendLayout and
        /// ResumeLayout/PerformLayout, so layout runs once. Buttons are 330 by 24 at x 23 or 26;
        /// their value labels sit at x 393, six pixels lower, in line with the caption. The Click
        /// wiring here ties each button to its handler, so renaming a handler needs the matching
        /// line changed.
        /// </summary>
        private void InitializeComponent()
        {
            LabelAnzeigeDatensicherungshinweis = new System.Windows.Forms.Label();
            ButtonAdressenEntfernen_nurGelöschte = new System.Windows.Forms.Button();
            ButtonAdressAktivitaetenPerTerminLoeschen = new System.Windows.Forms.Button();
            LabelAnzeigeAktivitaetenTermindatum = new System.Windows.Forms.Label();
            ButtonEinkaufskonditionenLoeschen = new System.Windows.Forms.Button();
            LabelAnzeigeEinkaufskonditionenGueltigBis = new System.Windows.Forms.Label();
            ButtonKundeninfoLoeschen = new System.Windows.Forms.Button();
            LabelAnzeigeKundeninfoLoeschdatum = new System.Windows.Forms.Label();
            ButtonLagerbewegungenLoeschen = new System.Windows.Forms.Button();
            LabelAnzeigeLagerbewegungenLoeschdatum = new System.Windows.Forms.Label();
            ButtonVerkaufskonditionenLoeschen = new System.Windows.Forms.Button();
            LabelAnzeigeVerkaufskonditionenGueltigBis = new System.Windows.Forms.Label();
            ButtonVertreterprovisionenLoeschen = new System.Windows.Forms.Button();
            LabelAnzeigeVertreterprovisionenGueltigBis = new System.Windows.Forms.Label();
            ButtonTestFuerNeugierige = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // LabelAnzeigeDatensicherungshinweis
            // 
            LabelAnzeigeDatensicherungshinweis.AutoSize = true;
            LabelAnzeigeDatensicherungshinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LabelAnzeigeDatensicherungshinweis.Location = new System.Drawing.Point(23, 20);
            LabelAnzeigeDatensicherungshinweis.Name = "LabelAnzeigeDatensicherungshinweis";
            LabelAnzeigeDatensicherungshinweis.Size = new System.Drawing.Size(474, 16);
            LabelAnzeigeDatensicherungshinweis.TabIndex = 213;
            LabelAnzeigeDatensicherungshinweis.Text = "ACHTUNG: Bitte vorher unbedingt eine Datensicherung durchführen!";
            // 
            // ButtonAdressenEntfernen_nurGelöschte
            // 
            ButtonAdressenEntfernen_nurGelöschte.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ButtonAdressenEntfernen_nurGelöschte.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ButtonAdressenEntfernen_nurGelöschte.Location = new System.Drawing.Point(23, 60);
            ButtonAdressenEntfernen_nurGelöschte.Name = "ButtonAdressenEntfernen_nurGelöschte";
            ButtonAdressenEntfernen_nurGelöschte.Size = new System.Drawing.Size(330, 24);
            ButtonAdressenEntfernen_nurGelöschte.TabIndex = 211;
            ButtonAdressenEntfernen_nurGelöschte.Text = "Adressen (nur gelöschte) entfernen";
            ButtonAdressenEntfernen_nurGelöschte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonAdressenEntfernen_nurGelöschte.UseVisualStyleBackColor = true;
            ButtonAdressenEntfernen_nurGelöschte.Click += new System.EventHandler(AdressenEntfernen_nurGelöschte_Click);
            // 
            // ButtonAdressAktivitaetenPerTerminLoeschen
            // 
            ButtonAdressAktivitaetenPerTerminLoeschen.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ButtonAdressAktivitaetenPerTerminLoeschen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ButtonAdressAktivitaetenPerTerminLoeschen.Location = new System.Drawing.Point(23, 90);
            ButtonAdressAktivitaetenPerTerminLoeschen.Name = "ButtonAdressAktivitaetenPerTerminLoeschen";
            ButtonAdressAktivitaetenPerTerminLoeschen.Size = new System.Drawing.Size(330, 24);
            ButtonAdressAktivitaetenPerTerminLoeschen.TabIndex = 209;
            ButtonAdressAktivitaetenPerTerminLoeschen.Text = "Aktivitäten löschen, wenn Termin älter als ... ist";
            ButtonAdressAktivitaetenPerTerminLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonAdressAktivitaetenPerTerminLoeschen.UseVisualStyleBackColor = true;
            ButtonAdressAktivitaetenPerTerminLoeschen.Click += new System.EventHandler(AdressAktivitaetenPerTermindatumLoeschen_Click);
            // 
            // LabelAnzeigeAktivitaetenTermindatum
            // 
            LabelAnzeigeAktivitaetenTermindatum.AutoSize = true;
            LabelAnzeigeAktivitaetenTermindatum.Location = new System.Drawing.Point(393, 96);
            LabelAnzeigeAktivitaetenTermindatum.Name = "LabelAnzeigeAktivitaetenTermindatum";
            LabelAnzeigeAktivitaetenTermindatum.Size = new System.Drawing.Size(116, 13);
            LabelAnzeigeAktivitaetenTermindatum.TabIndex = 210;
            LabelAnzeigeAktivitaetenTermindatum.Text = "PROGSCHALTER   10";
            // 
            // ButtonEinkaufskonditionenLoeschen
            // 
            ButtonEinkaufskonditionenLoeschen.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ButtonEinkaufskonditionenLoeschen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ButtonEinkaufskonditionenLoeschen.Location = new System.Drawing.Point(23, 120);
            ButtonEinkaufskonditionenLoeschen.Name = "ButtonEinkaufskonditionenLoeschen";
            ButtonEinkaufskonditionenLoeschen.Size = new System.Drawing.Size(330, 24);
            ButtonEinkaufskonditionenLoeschen.TabIndex = 217;
            ButtonEinkaufskonditionenLoeschen.Text = "Einkaufskonditionen löschen, wenn Gültig bis älter als ... ist";
            ButtonEinkaufskonditionenLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonEinkaufskonditionenLoeschen.UseVisualStyleBackColor = true;
            ButtonEinkaufskonditionenLoeschen.Click += new System.EventHandler(EinkaufskonditionenGueltigBisLoeschen_Click);
            // 
            // LabelAnzeigeEinkaufskonditionenGueltigBis
            // 
            LabelAnzeigeEinkaufskonditionenGueltigBis.AutoSize = true;
            LabelAnzeigeEinkaufskonditionenGueltigBis.Location = new System.Drawing.Point(393, 126);
            LabelAnzeigeEinkaufskonditionenGueltigBis.Name = "LabelAnzeigeEinkaufskonditionenGueltigBis";
            LabelAnzeigeEinkaufskonditionenGueltigBis.Size = new System.Drawing.Size(116, 13);
            LabelAnzeigeEinkaufskonditionenGueltigBis.TabIndex = 218;
            LabelAnzeigeEinkaufskonditionenGueltigBis.Text = "PROGSCHALTER   50";
            // 
            // ButtonKundeninfoLoeschen
            // 
            ButtonKundeninfoLoeschen.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ButtonKundeninfoLoeschen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ButtonKundeninfoLoeschen.Location = new System.Drawing.Point(23, 180);
            ButtonKundeninfoLoeschen.Name = "ButtonKundeninfoLoeschen";
            ButtonKundeninfoLoeschen.Size = new System.Drawing.Size(330, 24);
            ButtonKundeninfoLoeschen.TabIndex = 207;
            ButtonKundeninfoLoeschen.Text = "Kundeninfos löschen, die älter als ... sind";
            ButtonKundeninfoLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonKundeninfoLoeschen.UseVisualStyleBackColor = true;
            ButtonKundeninfoLoeschen.Click += new System.EventHandler(KundenInfoPerLoeschdatumLoeschen_Click);
            // 
            // LabelAnzeigeKundeninfoLoeschdatum
            // 
            LabelAnzeigeKundeninfoLoeschdatum.AutoSize = true;
            LabelAnzeigeKundeninfoLoeschdatum.Location = new System.Drawing.Point(393, 186);
            LabelAnzeigeKundeninfoLoeschdatum.Name = "LabelAnzeigeKundeninfoLoeschdatum";
            LabelAnzeigeKundeninfoLoeschdatum.Size = new System.Drawing.Size(122, 13);
            LabelAnzeigeKundeninfoLoeschdatum.TabIndex = 208;
            LabelAnzeigeKundeninfoLoeschdatum.Text = "PROGSCHALTER   110";
            // 
            // ButtonLagerbewegungenLoeschen
            // 
            ButtonLagerbewegungenLoeschen.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ButtonLagerbewegungenLoeschen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ButtonLagerbewegungenLoeschen.Location = new System.Drawing.Point(23, 210);
            ButtonLagerbewegungenLoeschen.Name = "ButtonLagerbewegungenLoeschen";
            ButtonLagerbewegungenLoeschen.Size = new System.Drawing.Size(330, 24);
            ButtonLagerbewegungenLoeschen.TabIndex = 215;
            ButtonLagerbewegungenLoeschen.Text = "Lagerbewegungen löschen, die älter als ... sind";
            ButtonLagerbewegungenLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonLagerbewegungenLoeschen.UseVisualStyleBackColor = true;
            ButtonLagerbewegungenLoeschen.Click += new System.EventHandler(LagerbewegungenPerLoeschdatumLoeschen_Click);
            // 
            // LabelAnzeigeLagerbewegungenLoeschdatum
            // 
            LabelAnzeigeLagerbewegungenLoeschdatum.AutoSize = true;
            LabelAnzeigeLagerbewegungenLoeschdatum.Location = new System.Drawing.Point(393, 216);
            LabelAnzeigeLagerbewegungenLoeschdatum.Name = "LabelAnzeigeLagerbewegungenLoeschdatum";
            LabelAnzeigeLagerbewegungenLoeschdatum.Size = new System.Drawing.Size(122, 13);
            LabelAnzeigeLagerbewegungenLoeschdatum.TabIndex = 216;
            LabelAnzeigeLagerbewegungenLoeschdatum.Text = "PROGSCHALTER   120";
            // 
            // ButtonVerkaufskonditionenLoeschen
            // 
            ButtonVerkaufskonditionenLoeschen.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ButtonVerkaufskonditionenLoeschen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ButtonVerkaufskonditionenLoeschen.Location = new System.Drawing.Point(26, 270);
            ButtonVerkaufskonditionenLoeschen.Name = "ButtonVerkaufskonditionenLoeschen";
            ButtonVerkaufskonditionenLoeschen.Size = new System.Drawing.Size(330, 24);
            ButtonVerkaufskonditionenLoeschen.TabIndex = 219;
            ButtonVerkaufskonditionenLoeschen.Text = "Verkaufskonditionen löschen, wenn Gültig bis älter als ... ist";
            ButtonVerkaufskonditionenLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonVerkaufskonditionenLoeschen.UseVisualStyleBackColor = true;
            ButtonVerkaufskonditionenLoeschen.Click += new System.EventHandler(VerkaufskonditionenGueltigBisLoeschen_Click);
            // 
            // LabelAnzeigeVerkaufskonditionenGueltigBis
            // 
            LabelAnzeigeVerkaufskonditionenGueltigBis.AutoSize = true;
            LabelAnzeigeVerkaufskonditionenGueltigBis.Location = new System.Drawing.Point(393, 276);
            LabelAnzeigeVerkaufskonditionenGueltigBis.Name = "LabelAnzeigeVerkaufskonditionenGueltigBis";
            LabelAnzeigeVerkaufskonditionenGueltigBis.Size = new System.Drawing.Size(122, 13);
            LabelAnzeigeVerkaufskonditionenGueltigBis.TabIndex = 220;
            LabelAnzeigeVerkaufskonditionenGueltigBis.Text = "PROGSCHALTER   220";
            // 
            // ButtonVertreterprovisionenLoeschen
            // 
            ButtonVertreterprovisionenLoeschen.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ButtonVertreterprovisionenLoeschen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ButtonVertreterprovisionenLoeschen.Location = new System.Drawing.Point(26, 300);
            ButtonVertreterprovisionenLoeschen.Name = "ButtonVertreterprovisionenLoeschen";
            ButtonVertreterprovisionenLoeschen.Size = new System.Drawing.Size(330, 24);
            ButtonVertreterprovisionenLoeschen.TabIndex = 221;
            ButtonVertreterprovisionenLoeschen.Text = "Vertreterprovisionen löschen, wenn Gültig bis älter als ... ist";
            ButtonVertreterprovisionenLoeschen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonVertreterprovisionenLoeschen.UseVisualStyleBackColor = true;
            ButtonVertreterprovisionenLoeschen.Click += new System.EventHandler(VertreterprovisionenGueltigBisLoeschen_Click);
            // 
            // LabelAnzeigeVertreterprovisionenGueltigBis
            // 
            LabelAnzeigeVertreterprovisionenGueltigBis.AutoSize = true;
            LabelAnzeigeVertreterprovisionenGueltigBis.Location = new System.Drawing.Point(393, 306);
            LabelAnzeigeVertreterprovisionenGueltigBis.Name = "LabelAnzeigeVertreterprovisionenGueltigBis";
            LabelAnzeigeVertreterprovisionenGueltigBis.Size = new System.Drawing.Size(122, 13);
            LabelAnzeigeVertreterprovisionenGueltigBis.TabIndex = 222;
            LabelAnzeigeVertreterprovisionenGueltigBis.Text = "PROGSCHALTER   222";
            // 
            // ButtonTestFuerNeugierige
            // 
            ButtonTestFuerNeugierige.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            ButtonTestFuerNeugierige.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ButtonTestFuerNeugierige.Location = new System.Drawing.Point(26, 456);
            ButtonTestFuerNeugierige.Name = "ButtonTestFuerNeugierige";
            ButtonTestFuerNeugierige.Size = new System.Drawing.Size(330, 24);
            ButtonTestFuerNeugierige.TabIndex = 214;
            ButtonTestFuerNeugierige.Text = "Test für Neugierige";
            ButtonTestFuerNeugierige.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButtonTestFuerNeugierige.UseVisualStyleBackColor = true;
            ButtonTestFuerNeugierige.Click += new System.EventHandler(TestFuerNeugierige_Click);
            // 
            // DatabaseTools
            // 
            Controls.Add(LabelAnzeigeVertreterprovisionenGueltigBis);
            Controls.Add(ButtonVertreterprovisionenLoeschen);
            Controls.Add(LabelAnzeigeDatensicherungshinweis);
            Controls.Add(ButtonAdressenEntfernen_nurGelöschte);
            Controls.Add(ButtonAdressAktivitaetenPerTerminLoeschen);
            Controls.Add(LabelAnzeigeAktivitaetenTermindatum);
            Controls.Add(ButtonEinkaufskonditionenLoeschen);
            Controls.Add(LabelAnzeigeEinkaufskonditionenGueltigBis);
            Controls.Add(ButtonKundeninfoLoeschen);
            Controls.Add(LabelAnzeigeKundeninfoLoeschdatum);
            Controls.Add(ButtonLagerbewegungenLoeschen);
            Controls.Add(LabelAnzeigeLagerbewegungenLoeschdatum);
            Controls.Add(ButtonVerkaufskonditionenLoeschen);
            Controls.Add(LabelAnzeigeVerkaufskonditionenGueltigBis);
            Controls.Add(ButtonTestFuerNeugierige);
            HeaderText = "Datenbank TOOLS";
            Name = "DatabaseTools";
            ProgID = "P920:";
            Size = new System.Drawing.Size(624, 512);
            ResumeLayout(false);
            PerformLayout();
        }



        #endregion

        /// <summary>
        /// Loads nothing on either path; the DesignMode check only makes the early return explicit
        /// when the designer hosts the control.
        /// </summary>
        public override void InitViewLists()
        {
            if (DesignMode)
                return;
        }

        #region Konstanten - Auslesen

        /// <summary>
        /// Returns the Wert column of the first $KONSTANTEN$ row matching Kennung and Nummer. The
        /// result is "" when no row matches, when Wert is NULL (Convert.ToString turns DBNull into
        /// an empty string), or when the query fails, which also shows a warning. Callers treat
        /// anything shorter than 10 characters as missing.
        /// </summary>
        private string GetKonstantenWert(string Kennung, int KonstantenNummer)
        {
            // Stays empty unless a row is actually read.
            string erg = "";

            //#################################################
            string strCmdText = "SELECT Wert FROM $KONSTANTEN$ WHERE Kennung='#KENNUNG#' AND Nummer=#KONSTNR#";
            //#################################################

            strCmdText = strCmdText.Replace("#KENNUNG#", Kennung.Replace("'", "''"));
            // Quotes in Kennung are doubled so it stays inside one SQL literal, e.g. A'B becomes
            // 'A''B'; the number needs no quoting because int.ToString yields only digits and a
            // minus sign.
            strCmdText = strCmdText.Replace("#KONSTNR#", KonstantenNummer.ToString());

            try
            {
                // A fresh command per call, bound to the shared server connection below.
                SqlCommand cmd = new SqlCommand();
                // Resolves the $KONSTANTEN$ placeholder through the company's table-name mapping
                // before the command runs.
                cmd.CommandText = _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText);
                cmd.Connection = _FirmenDaten.Database.ServerConnection;
                // 300 seconds, i.e. five minutes, before the command gives up.
                cmd.CommandTimeout = 300; // s

                IDataReader r = cmd.ExecuteReader();
                // Only the first row is read; further rows with the same Kennung and Nummer are
                // ignored.
                if (r.Read() == true)
                {
                    erg = Convert.ToString(r["Wert"]);
                }

                r.Close();
            }
            catch
            {
                // Any exception, including one from a null _FirmenDaten or a failed connection,
                // ends here; the user is warned and erg is returned as "".
                MessageBox.Show("Fehler beim Lesen von Konstanten", "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            return erg;
        }

        #endregion

        /// <summary>
        /// Deletes every $ADRESSEN$ row flagged Gelöscht = 1 after a Yes answer; no date constant
        /// is involved.
        /// </summary>
        private void AdressenEntfernen_nurGelöschte_Click(object sender, EventArgs e)
        {
            const string messageHeader = "Adressen aus Datenbank entfernen";
            //**********************************************************************************************
            DialogResult drEntfernen = MessageBox.Show(

                "Adressen entfernen (nur gelöschte) durchführen JA/NEIN",

                messageHeader,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            // Only Yes continues; No returns before any SQL is built.
            if (drEntfernen != DialogResult.Yes)
                return;



            //#################################################
            string strCmdText = "DELETE FROM $ADRESSEN$ WHERE Gelöscht = 1";
            //#################################################

            try
            {
                // The DELETE runs on the shared connection; how many rows it removed is not passed
                // on to the user.
                _FirmenDaten.Database.ServerConnection.ExecuteSQLQuery(
                    _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText));

            }
            catch
            {
                // The failure is reported, then execution falls through to the completion box
                // below.
                MessageBox.Show("Fehler beim Entfernen von Adressen",
                                "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            // Appears after success and after failure alike, so it only signals that the handler
            // has run.
            MessageBox.Show("Programm beendet",
                                "Aktivitäten per Löschdatum löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);


        }

        /// <summary>
        /// Purges $AKTIVITAETEN$ rows whose Termin lies before the date stored in PROGSCHALTER 10,
        /// in the order read and show, check length, rebuild, confirm, delete.
        /// </summary>
        private void AdressAktivitaetenPerTermindatumLoeschen_Click(object sender, EventArgs e)
        {
            // Konstanten 10 - sollen in der Datenbank gesetzt sein
            LabelAnzeigeAktivitaetenTermindatum.Text = GetKonstantenWert("PROGSCHALTER", 10);
            // The label holds the value just read, so this tests the constant itself; 10
            // characters is the minimum that Substring(6, 4) below needs.
            if (LabelAnzeigeAktivitaetenTermindatum.Text.Length < 10)
            {
                MessageBox.Show("Kein gültiges Löschdatum in PROGSCHALTER 10", "Aktivitäten   L ö s c h d a t u m", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // The stored value is rebuilt into a SQL date: characters 6-9 become the year, 0-1 the
            // month and 3-4 the day. For example, "03.15.2020" gives "2020-03-15 00:00:00.000". A
            // value shorter than 10 characters, including "" from a missing constant, was turned
            // away above. Each call reads the constant from the database again.
            string loeschDatum = GetKonstantenWert("PROGSCHALTER", 10).Substring(6, 4) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 10).Substring(0, 2) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 10).Substring(3, 2) + " 00:00:00.000";


            // The prompt quotes the stored text, not the rebuilt yyyy-MM-dd value that the DELETE
            // uses.
            const string messageHeader = "Aktivitäten   L ö s c h d a t u m";
            //**********************************************************************************************
            DialogResult drEntfernen = MessageBox.Show(

                "Eingetragenes Löschdatum in PROGSCHALTER 10" + "\n\n" +
                GetKonstantenWert("PROGSCHALTER", 10) + "\n\n" +

                "durchführen JA/NEIN",

                messageHeader,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            // After No the table is untouched, while the label keeps showing the constant just
            // read.
            if (drEntfernen != DialogResult.Yes)
                return;



            //#################################################
            string strCmdText = "DELETE FROM $AKTIVITAETEN$ WHERE Termin < '" + loeschDatum.Replace("'", "''") + "'";
            //#################################################

            try
            {
                // The comparison is strict: with a stored 03.15.2020, a Termin of 2020-03-14 23:59
                // is deleted, while one at 2020-03-15 00:00 or later stays.
                _FirmenDaten.Database.ServerConnection.ExecuteSQLQuery(
                    _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText));

            }
            catch
            {
                MessageBox.Show("Fehler beim Aktivitäten löschen",
                                "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            MessageBox.Show("Programm beendet",
                                "Aktivitäten per Löschdatum löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same sequence as the activity purge, driven by PROGSCHALTER 50 and applied to GültigBis
        /// in $EINKAUFSKONDITIONEN$.
        /// </summary>
        private void EinkaufskonditionenGueltigBisLoeschen_Click(object sender, EventArgs e)
        {
            // Konstanten 50 - sollen in der Datenbank gesetzt sein
            LabelAnzeigeEinkaufskonditionenGueltigBis.Text = GetKonstantenWert("PROGSCHALTER", 50);
            // Guards the fixed-position Substring calls; a short value such as "1.1.2021" (8
            // characters) stops here.
            if (LabelAnzeigeEinkaufskonditionenGueltigBis.Text.Length < 10)
            {
                MessageBox.Show("Kein gültiges GültigBis Datum in PROGSCHALTER 50", "Einkaufskonditionen   G ü l t i g  b i s", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Same layout rule: characters 6-9 are the year, 0-1 the month and 3-4 the day. Fewer
            // than 10 characters end the purge above, before the confirmation appears.
            string loeschDatum = GetKonstantenWert("PROGSCHALTER", 50).Substring(6, 4) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 50).Substring(0, 2) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 50).Substring(3, 2) + " 00:00:00.000";


            // The prompt shows the raw constant so it can be checked before any row is removed.
            const string messageHeader = "Einkaufskonditionen   G ü l t i g  b i s";
            //**********************************************************************************************
            DialogResult drEntfernen = MessageBox.Show(

                "Eingetragenes GültigBIS Datum in PROGSCHALTER 50" + "\n\n" +
                GetKonstantenWert("PROGSCHALTER", 50) + "\n\n" +

                "durchführen JA/NEIN",

                messageHeader,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (drEntfernen != DialogResult.Yes)
                return;



            //#################################################
            string strCmdText = "DELETE FROM $EINKAUFSKONDITIONEN$ WHERE GültigBis < '" + loeschDatum.Replace("'", "''") + "'";
            //#################################################

            try
            {
                // A GültigBis of NULL does not satisfy the SQL comparison, so such conditions are
                // never removed by this statement.
                _FirmenDaten.Database.ServerConnection.ExecuteSQLQuery(
                    _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText));

            }
            catch
            {
                MessageBox.Show("Fehler beim Einkaufskonditionen löschen",
                                "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            MessageBox.Show("Programm beendet",
                                "Einkaufskonditionen per GültigBis löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Purges $KUNDENINFO$ rows by Rechnungsdatum; the constant number comes from
        /// ProgrammschalterID.KundeninfoLoeschdatum instead of a literal, so that enum member
        /// decides which PROGSCHALTER row is read.
        /// </summary>
        private void KundenInfoPerLoeschdatumLoeschen_Click(object sender, EventArgs e)
        {
            // Konstanten 110 - sollen in der Datenbank gesetzt sein
            LabelAnzeigeKundeninfoLoeschdatum.Text = GetKonstantenWert("PROGSCHALTER", (int)ProgrammschalterID.KundeninfoLoeschdatum);
            // An empty or too short value stops the purge before any date text is cut.
            if (LabelAnzeigeKundeninfoLoeschdatum.Text.Length < 10)
            {
                MessageBox.Show("Kein gültiges Löschdatum in PROGSCHALTER 110", "Kundeninfo   L ö s c h d a t u m", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Only positions are used and characters 2 and 5 are never checked, so "12.01.2019"
            // and "12/01/2019" both give "2019-12-01 00:00:00.000".
            string loeschDatum = GetKonstantenWert("PROGSCHALTER", (int)ProgrammschalterID.KundeninfoLoeschdatum).Substring(6, 4) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", (int)ProgrammschalterID.KundeninfoLoeschdatum).Substring(0, 2) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", (int)ProgrammschalterID.KundeninfoLoeschdatum).Substring(3, 2) + " 00:00:00.000";

            const string messageHeader = "Kundeninfo   L ö s c h d a t u m";
            //**********************************************************************************************
            DialogResult drEntfernen = MessageBox.Show(

                "Eingetragenes Löschdatum in PROGSCHALTER 110" + "\n\n" +
                GetKonstantenWert("PROGSCHALTER", (int)ProgrammschalterID.KundeninfoLoeschdatum) + "\n\n" +

                "durchführen JA/NEIN",

                messageHeader,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (drEntfernen != DialogResult.Yes)
                return;



            //#################################################
            string strCmdText = "DELETE FROM $KUNDENINFO$ WHERE Rechnungsdatum < '" + loeschDatum.Replace("'", "''") + "'";
            //#################################################

            try
            {
                // Rows whose Rechnungsdatum falls before midnight of the stored day are deleted.
                _FirmenDaten.Database.ServerConnection.ExecuteSQLQuery(
                    _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText));

            }
            catch
            {
                MessageBox.Show("Fehler beim Kundeninfo löschen",
                                "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            MessageBox.Show("Programm beendet",
                                "Kundeninfo per Löschdatum löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Purges $LAGERBEWEGUNGEN$ by Datum using PROGSCHALTER 120, following the same read,
        /// check, rebuild, confirm, delete order.
        /// </summary>
        private void LagerbewegungenPerLoeschdatumLoeschen_Click(object sender, EventArgs e)
        {
            // Konstanten 120 - sollen in der Datenbank gesetzt sein
            LabelAnzeigeLagerbewegungenLoeschdatum.Text = GetKonstantenWert("PROGSCHALTER", 120);
            // Only the length is tested here; a 10-character value is not checked to be a date.
            if (LabelAnzeigeLagerbewegungenLoeschdatum.Text.Length < 10)
            {
                MessageBox.Show("Kein gültiges Löschdatum in PROGSCHALTER 120", "Lagerbewegungen   L ö s c h d a t u m", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // The date is rebuilt from fixed positions. A missing constant yields "", which ends
            // the purge above.
            string loeschDatum = GetKonstantenWert("PROGSCHALTER", 120).Substring(6, 4) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 120).Substring(0, 2) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 120).Substring(3, 2) + " 00:00:00.000";

            const string messageHeader = "Lagerbewegungen   L ö s c h d a t u m";
            //**********************************************************************************************
            DialogResult drEntfernen = MessageBox.Show(

                "Eingetragenes Löschdatum in PROGSCHALTER 120" + "\n\n" +
                GetKonstantenWert("PROGSCHALTER", 120) + "\n\n" +

                "durchführen JA/NEIN",

                messageHeader,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (drEntfernen != DialogResult.Yes)
                return;



            //#################################################
            string strCmdText = "DELETE FROM $LAGERBEWEGUNGEN$ WHERE Datum < '" + loeschDatum.Replace("'", "''") + "'";
            //#################################################

            try
            {
                // The cut-off applies to the Datum column; movements dated at midnight of the
                // stored day or later are kept because the comparison is strict.
                _FirmenDaten.Database.ServerConnection.ExecuteSQLQuery(
                    _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText));

            }
            catch
            {
                MessageBox.Show("Fehler beim Lagerbewegungen löschen",
                                "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            MessageBox.Show("Programm beendet",
                                "Lagerbewegungen per Löschdatum löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

        }

        /// <summary>
        /// Purges $VERKAUFSKONDITIONEN$ by GültigBis using PROGSCHALTER 220.
        /// </summary>
        private void VerkaufskonditionenGueltigBisLoeschen_Click(object sender, EventArgs e)
        {
            // Konstanten 220 - sollen in der Datenbank gesetzt sein
            LabelAnzeigeVerkaufskonditionenGueltigBis.Text = GetKonstantenWert("PROGSCHALTER", 220);
            // Writing the value to the label first lets the user see it even when the check below
            // rejects it.
            if (LabelAnzeigeVerkaufskonditionenGueltigBis.Text.Length < 10)
            {
                MessageBox.Show("Kein gültiges GültigBis Datum in PROGSCHALTER 220", "Verkaufskonditionen   G ü l t i g  b i s", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // The year comes from characters 6-9, the month from 0-1 and the day from 3-4:
            // "06.30.2022" gives "2022-06-30 00:00:00.000".
            string loeschDatum = GetKonstantenWert("PROGSCHALTER", 220).Substring(6, 4) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 220).Substring(0, 2) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 220).Substring(3, 2) + " 00:00:00.000";



            const string messageHeader = "Verkaufskonditionen   G ü l t i g  b i s";
            //**********************************************************************************************
            DialogResult drEntfernen = MessageBox.Show(

                "Eingetragenes GültigBis Datum in PROGSCHALTER 220" + "\n\n" +
                GetKonstantenWert("PROGSCHALTER", 220) + "\n\n" +

                "durchführen JA/NEIN",

                messageHeader,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (drEntfernen != DialogResult.Yes)
                return;



            //#################################################
            string strCmdText = "DELETE FROM $VERKAUFSKONDITIONEN$ WHERE GültigBis < '" + loeschDatum.Replace("'", "''") + "'";
            //#################################################

            try
            {
                // Only rows with a GültigBis before the cut-off are removed; the doubled quotes
                // keep the date inside one SQL literal.
                _FirmenDaten.Database.ServerConnection.ExecuteSQLQuery(
                    _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText));

            }
            catch
            {
                MessageBox.Show("Fehler beim Verkaufskonditionen löschen",
                                "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            MessageBox.Show("Programm beendet",
                                "Verkaufskonditionen per GültigBis löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

        }

        /// <summary>
        /// Purges $VERTRETERPROVISIONEN$ by GültigBis using PROGSCHALTER 222, in the same order as
        /// the other date purges.
        /// </summary>
        private void VertreterprovisionenGueltigBisLoeschen_Click(object sender, EventArgs e)
        {
            // Konstanten 222 - sollen in der Datenbank gesetzt sein
            LabelAnzeigeVertreterprovisionenGueltigBis.Text = GetKonstantenWert("PROGSCHALTER", 222);
            // A missing constant gives "" with length 0, which fails this test.
            if (LabelAnzeigeVertreterprovisionenGueltigBis.Text.Length < 10)
            {
                MessageBox.Show("Kein gültiges GültigBis Datum in PROGSCHALTER 222", "Vertreterprovisionen   G ü l t i g  b i s", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }

            // Characters after position 9 are dropped, so a stored "01.31.2021 12:00" still cuts
            // at midnight: "2021-01-31 00:00:00.000".
            string loeschDatum = GetKonstantenWert("PROGSCHALTER", 222).Substring(6, 4) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 222).Substring(0, 2) + "-";
            loeschDatum += GetKonstantenWert("PROGSCHALTER", 222).Substring(3, 2) + " 00:00:00.000";



            const string messageHeader = "Vertreterprovisionen   G ü l t i g  b i s";
            //**********************************************************************************************
            DialogResult drEntfernen = MessageBox.Show(

                "Eingetragenes GültigBis Datum in PROGSCHALTER 222" + "\n\n" +
                GetKonstantenWert("PROGSCHALTER", 222) + "\n\n" +

                "durchführen JA/NEIN",

                messageHeader,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            // Only Yes reaches the DELETE.
            if (drEntfernen != DialogResult.Yes)
                return;



            //#################################################
            string strCmdText = "DELETE FROM $VERTRETERPROVISIONEN$ WHERE GültigBis < '" + loeschDatum.Replace("'", "''") + "'";
            //#################################################

            try
            {
                // All provisions with a GültigBis before the cut-off go in one statement.
                _FirmenDaten.Database.ServerConnection.ExecuteSQLQuery(
                    _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText));

            }
            catch
            {
                MessageBox.Show("Fehler beim Vertreterprovisionen löschen",
                                "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            MessageBox.Show("Programm beendet",
                                "Vertreterprovisionen per GültigBis löschen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

        }

        /// <summary>
        /// Deletes activities with a NULL Kontakt, once the user answers Yes.
        /// </summary>
        private void TestFuerNeugierige_Click(object sender, EventArgs e)
        {
            // This prompt is the only guard; no date or row count is shown before deleting.
            DialogResult drEntfernen = MessageBox.Show(
                "Aktivitäten OHNE Kontakt löschen JA/NEIN",
                "Für Neugierige",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (drEntfernen != DialogResult.Yes)
                return;

            //#################################################
            string strCmdText = "DELETE FROM $AKTIVITAETEN$ WHERE Kontakt IS NULL";
            //#################################################

            try
            {
                // Kontakt IS NULL matches only NULL, not empty or zero values.
                _FirmenDaten.Database.ServerConnection.ExecuteSQLQuery(
                    _FirmenDaten.Tabellennamen.ReplaceTablenames(strCmdText));

            }
            catch
            {
                // Failures fall through to the completion box below, as in the other handlers.
                MessageBox.Show("Fehler beim Aktivitäten lesen",
                                "Datenbankfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }


            MessageBox.Show("Programm beendet",
                                "Für Neugierige: Aktivitäten OHNE KundenReferenzID lesen", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

        }
    }

}
