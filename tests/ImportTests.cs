/*
 * Drives the data import of company A. Fixed-width records are built per import type, written as
 * "<type>.mls" files into a temporary import folder, and imported by clicking the ImportControl's
 * start button. The tests then read each type's success and failure counters, the rows in the A_
 * tables, and the ImportException entries the import keeps per type. They also drive
 * ImportLinesDialog, which lists failed lines and lets them be corrected, re-imported or saved.
 * The last test reads fields straight from ImportLine.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.ImportExport;
using DAL.ImportExport.Forms;
using Xunit;
using static GalleLin.Tests.Testumgebung;

namespace GalleLin.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// A record of the type: the given fields (index, value) at their places, the rest blank.
        /// </summary>
        private static string Zeile(ImportExportItemTyp Typ, params object[] Felder)
        {
            // ImportLine.Lengths gives the field widths of the type in order, and Felder holds
            // index-value pairs. For example, widths {20, 45} with Felder (0, "4711") give "4711"
            // padded to 20 followed by 45 blanks.
            int[] Längen = (int[])ImportLine.Lengths[Typ];
            string[] Werte = new string[Längen.Length];
            for (int i = 0; i < Felder.Length; i += 2) Werte[(int)Felder[i]] = (string)Felder[i + 1];
            StringBuilder sb = new StringBuilder();
            // Fields without a value become blanks of their full width. PadRight never shortens,
            // so a value longer than its width would shift every later field.
            for (int i = 0; i < Längen.Length; i++) sb.Append((Werte[i] ?? "").PadRight(Längen[i]));
            return sb.ToString();
        }

        /// <summary>
        /// One record per type that the import accepts once. The records refer to address 1001 and
        /// article 4711, which MitImport inserts, and bring new keys 1005 and 4712 for addresses
        /// and articles.
        /// </summary>
        private static readonly Hashtable Gute = new Hashtable
        {
            { ImportExportItemTyp.Konstantenliste, new object[] { 0, "WARENGRUPPE", 1, "5" } },
            { ImportExportItemTyp.Adressliste, new object[] { 0, "1005", 1, "NEU" } },
            { ImportExportItemTyp.Kundenzusatzdaten, new object[] { 0, "1001" } },
            { ImportExportItemTyp.Lieferantenzusatzdaten, new object[] { 0, "1001" } },
            { ImportExportItemTyp.Vertreterprovisionen, new object[] { 0, "1001" } },
            { ImportExportItemTyp.Rechnungsanschrift, new object[] { 0, "1001", 1, "1001" } },
            { ImportExportItemTyp.Kundeninfo, new object[] { 0, "1001", 1, "1" } },
            { ImportExportItemTyp.Artikel, new object[] { 0, "4712" } },
            { ImportExportItemTyp.Artikelzusatzdaten, new object[] { 0, "4711" } },
            { ImportExportItemTyp.Einstandspreise, new object[] { 0, "4711", 1, "1001" } },
            { ImportExportItemTyp.Preise, new object[] { 0, "4711" } },
            { ImportExportItemTyp.Einkaufskonditionen, new object[] { 0, "1001", 3, "4711" } },
            { ImportExportItemTyp.Verkaufskonditionen, new object[] { 0, "1001", 3, "4711", 5, "20991231" } },
            { ImportExportItemTyp.Artikelbatchnummer, new object[] { 0, "4711", 1, "1" } },
            { ImportExportItemTyp.Artikelstaffelpreise, new object[] { 0, "4711" } },
            { ImportExportItemTyp.Artikelfremdsprache, new object[] { 0, "4711" } },
            { ImportExportItemTyp.Saetze, new object[] { 0, "T", 1, "1" } },
            { ImportExportItemTyp.Aktivitaet, new object[] { 0, "20240101", 2, "Anruf" } },
        };

        /// <summary>
        /// The table each type fills, without the company prefix; the tests prepend "A_".
        /// </summary>
        private static readonly Hashtable Tabellen = new Hashtable
        {
            { ImportExportItemTyp.Konstantenliste, "KONSTANTEN" }, { ImportExportItemTyp.Adressliste, "ADRESSEN" },
            { ImportExportItemTyp.Kundenzusatzdaten, "KUNDENZUSATZDATEN" }, { ImportExportItemTyp.Lieferantenzusatzdaten, "LIEFERANTENZUSATZDATEN" },
            { ImportExportItemTyp.Vertreterprovisionen, "VERTRETERPROVISIONEN" }, { ImportExportItemTyp.Rechnungsanschrift, "RECHNUNGSANSCHRIFTEN" },
            { ImportExportItemTyp.Kundeninfo, "KUNDENINFO" }, { ImportExportItemTyp.Artikel, "ARTIKEL" },
            { ImportExportItemTyp.Artikelzusatzdaten, "ARTIKELZUSATZDATEN" }, { ImportExportItemTyp.Einstandspreise, "EINSTANDSPREISE" },
            { ImportExportItemTyp.Preise, "PREISE" }, { ImportExportItemTyp.Einkaufskonditionen, "EINKAUFSKONDITIONEN" },
            { ImportExportItemTyp.Verkaufskonditionen, "VERKAUFSKONDITIONEN" }, { ImportExportItemTyp.Artikelbatchnummer, "ARTIKELBATCHNUMMERN" },
            { ImportExportItemTyp.Artikelstaffelpreise, "ARTIKELSTAFFELPREISE" }, { ImportExportItemTyp.Artikelfremdsprache, "ARTIKELFREMDSPRACHE" },
            { ImportExportItemTyp.Saetze, "TEXTBAUSTEINE" }, { ImportExportItemTyp.Aktivitaet, "AKTIVITAETEN" },
        };

        /// <summary>
        /// Company A with address 1001 and article 4711, an import folder, and ImportControl.
        /// </summary>
        private static void MitImport(Action<DBAL.Database, ImportControl, string, Dialoge> Test)
        {
            Ui(delegate
            {
                DBAL.Database db = NeueDatenbank();
                Sql(db, "INSERT INTO A_ADRESSEN (Nummer, MatchCode) VALUES (1001, 'KUNDE1')");
                Sql(db, "INSERT INTO A_ARTIKEL (Artikelnummer) VALUES ('00000000000000004711')");
                // A new folder name per run, so files from earlier runs are never read.
                string Ordner = Path.Combine(Path.GetTempPath(), "import" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Ordner);
                // Stored as Firma A's import folder before the window starts and the import module
                // is opened.
                LokaleEinstellungen.Schreiben("Firma A", "Importordner", Ordner);
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                {
                    w.Klick("Diverses.DatenImport.Stammdaten.Import");
                    Test(db, (ImportControl)w.Modul, Ordner, d);
                }
            });
        }

        private static void Importieren(ImportControl ic, string Ordner, ImportExportItemTyp Typ, params string[] Zeilen)
        {
            // Each call overwrites the type's file; Encoding.Default matches the way the tests
            // read saved files back.
            File.WriteAllLines(Path.Combine(Ordner, Typ + ".mls"), Zeilen, Encoding.Default);
            // All types are unchecked first, so the start button runs only this one.
            foreach (ImportExportInfo i in ic.Infos.Values) i.Checked = false;
            ((ImportExportInfo)ic.Infos[Typ]).Checked = true;
            ic.ButtonStart.PerformClick();
        }

        private static string Zähler(ImportControl ic, ImportExportItemTyp Typ)
        {
            Control i = (Control)ic.Infos[Typ];
            // Reads "success/failures", with the failure label counting as 0 while hidden. One
            // good and two bad lines give "1/2".
            return i.Controls["LabelSuccess"].Text + "/" + (i.Controls["LabelFail"].Visible ? i.Controls["LabelFail"].Text : "0");
        }

        [Fact]
        public void JedeArtWirdImportiertUndIhrDuplikatAbgewiesen()
        {
            MitImport(delegate(DBAL.Database db, ImportControl ic, string Ordner, Dialoge d)
            {
                // Each file holds one record with its line break; all types are checked and run in
                // one pass.
                foreach (ImportExportItemTyp Typ in Gute.Keys)
                    File.WriteAllText(Path.Combine(Ordner, Typ + ".mls"), Zeile(Typ, (object[])Gute[Typ]) + "\r\n", Encoding.Default);
                foreach (ImportExportInfo i in ic.Infos.Values) i.Checked = true;
                ic.ButtonStart.PerformClick();
                foreach (ImportExportItemTyp Typ in Gute.Keys)
                {
                    Assert.Equal("1/0", Zähler(ic, Typ));
                    // Address 1001 and article 4711 already exist, so those two tables end with
                    // two rows and the others with one.
                    long Vorher = Typ == ImportExportItemTyp.Adressliste || Typ == ImportExportItemTyp.Artikel ? 1 : 0;
                    Assert.Equal(Vorher + 1, Wert(db, "SELECT COUNT(*) FROM A_" + Tabellen[Typ]));
                    // Integer division makes only Value == Maximum give 100, so the bar must be
                    // full.
                    Assert.Equal(100, ((ProgressBar)((Control)ic.Infos[Typ]).Controls["ProgressBar"]).Value * 100 / ((ProgressBar)((Control)ic.Infos[Typ]).Controls["ProgressBar"]).Maximum);
                }
                // The files are still in the folder, so a second start reads the same records
                // again, and each must now be rejected.
                ic.ButtonStart.PerformClick();
                foreach (ImportExportItemTyp Typ in Gute.Keys)
                {
                    Assert.Equal("0/1", Zähler(ic, Typ));
                    ImportException ie = (ImportException)((ArrayList)ic.Import.ImportExceptions[Typ])[0];
                    // The pattern accepts any of three spellings of the "already exists" wording.
                    Assert.Matches("existier|exisit|besteht", ie.Description);
                }
            });
        }

        [Fact]
        public void VerletzteRegelnErscheinenImDialogMitFehlerUndSpalte()
        {
            MitImport(delegate(DBAL.Database db, ImportControl ic, string Ordner, Dialoge d)
            {
                // 4713 is valid, 4714 has "9" in field 6, and 47X5 contains a letter. That gives
                // one success and two failures.
                Importieren(ic, Ordner, ImportExportItemTyp.Artikel, Zeile(ImportExportItemTyp.Artikel, 0, "4713"), Zeile(ImportExportItemTyp.Artikel, 0, "4714", 6, "9"), Zeile(ImportExportItemTyp.Artikel, 0, "47X5"));
                Assert.Equal("1/2", Zähler(ic, ImportExportItemTyp.Artikel));
                Importieren(ic, Ordner, ImportExportItemTyp.Adressliste, Zeile(ImportExportItemTyp.Adressliste, 0, "1001"));
                Importieren(ic, Ordner, ImportExportItemTyp.Preise, Zeile(ImportExportItemTyp.Preise, 0, "9999"));
                // The descriptions are compared word for word, so changing a message text breaks
                // this test.
                Assert.Equal("Ungültiger Artikel", ((ImportException)((ArrayList)ic.Import.ImportExceptions[ImportExportItemTyp.Preise])[0]).Description);
                Assert.Equal("Die Adresse existiert bereits", ((ImportException)((ArrayList)ic.Import.ImportExceptions[ImportExportItemTyp.Adressliste])[0]).Description);

                // A type's error button is enabled once the type has failed lines.
                Assert.True(((Button)ic.FehlerButtons[ImportExportItemTyp.Artikel]).Enabled);
                ImportLinesDialog dlg = new ImportLinesDialog(ic.Import, ImportExportItemTyp.Artikel);
                dlg.Show();
                // The dialog lists the failed 4714 line first, numbered 00001 and without its
                // trailing blanks. Line breaks are removed before comparing.
                Assert.StartsWith("Zeile 00001" + Zeile(ImportExportItemTyp.Artikel, 0, "4714", 6, "9").TrimEnd(), dlg.TextBox.Text.Replace("\n", ""));
                // Moves the caret to offset 15 with no selection. DoEvents lets the dialog handle
                // the move and show the error and column at the caret.
                dlg.TextBox.Select(15, 0);
                Application.DoEvents();
                StatusBar sb = (StatusBar)dlg.Controls["StatusBar"];
                Assert.Equal("Ungültige Warengruppe", sb.Panels[0].Text);
                Assert.Equal("Spalte 5", sb.Panels[1].Text);
                dlg.Close();
            });
        }

        [Fact]
        public void BerichtigteZeileWirdErneutImportiertUndVerlässtDieListe()
        {
            MitImport(delegate(DBAL.Database db, ImportControl ic, string Ordner, Dialoge d)
            {
                Importieren(ic, Ordner, ImportExportItemTyp.Artikel, Zeile(ImportExportItemTyp.Artikel, 0, "4714", 1, @"A\B{C}", 6, "9"));
                ImportLinesDialog dlg = new ImportLinesDialog(ic.Import, ImportExportItemTyp.Artikel);
                dlg.Show();
                // The 11 characters of the "Zeile 00000" prefix plus 295 give offset 306. The
                // character there is replaced by "0" before the lines are imported again.
                int Pos = "Zeile 00000".Length + 20 + 45 + 15 + 15 + 180 + 20;
                dlg.TextBox.Text = "\n" + dlg.TextBox.Text.Substring(0, Pos) + "0" + dlg.TextBox.Text.Substring(Pos + 1);
                ((Button)dlg.Controls["Panel"].Controls["ButtonImport"]).PerformClick();
                // The MatchCode with its backslash and braces must reach the database unchanged
                // once the corrected line passes.
                Assert.Equal(@"A\B{C}", Wert(db, "SELECT MatchCode FROM A_ARTIKEL WHERE Artikelnummer = '00000000000000004714'"));
                // A line that imports is removed from the dialog, leaving only white space.
                Assert.Equal("", dlg.TextBox.Text.Trim());
                dlg.Close();
            });
        }

        [Fact]
        public void FehlgeschlageneZeilenWerdenWieGelesenGespeichert()
        {
            MitImport(delegate(DBAL.Database db, ImportControl ic, string Ordner, Dialoge d)
            {
                // Field 1 is set too, so the saved line must keep every field as read, not only
                // the key.
                string Falsch = Zeile(ImportExportItemTyp.Preise, 0, "9999", 1, "7");
                Importieren(ic, Ordner, ImportExportItemTyp.Preise, Zeile(ImportExportItemTyp.Preise, 0, "4711"), Falsch);
                string Datei = Path.Combine(Ordner, "fehler.mls");
                // The save button opens a file dialog, which the timer hands to Eingeben; an
                // ImportLinesDialog seen by the timer is left alone.
                d.Behandeln = delegate(Form f)
                {
                    if (f is ImportLinesDialog) return;
                    Eingeben(f, Datei);
                };
                ImportLinesDialog dlg = new ImportLinesDialog(ic.Import, ImportExportItemTyp.Preise);
                dlg.Show();
                ((Button)dlg.Controls["Panel"].Controls["Save"]).PerformClick();
                dlg.Close();
                // Only the failed line is saved, padding included. ReadAllLines keeps trailing
                // blanks, so a single trimmed character would fail the comparison.
                Assert.Equal(new[] { Falsch }, File.ReadAllLines(Datei, Encoding.Default));
            });
        }

        /// <summary>
        /// Types the file name into a file dialog and confirms it.
        /// </summary>
        private static void Eingeben(Control f, string Datei)
        {
            // Depth first: each child's subtree is filled and its save buttons pressed before the
            // next sibling is visited. Buttons directly on f are pressed after all its
            // descendants.
            foreach (Control c in f.Controls)
            {
                // Every visible combo box gets the name, because the file-name field is found by
                // its type, not by its name.
                if (c is ComboBox && c.Visible) c.Text = Datei;
                Eingeben(c, Datei);
            }
            // Buttons are matched by an English or a German caption.
            foreach (Control c in f.Controls)
                if (c is Button && (c.Text.Contains("Save") || c.Text.Contains("Speichern"))) ((Button)c).PerformClick();
        }

        [Fact]
        public void AußerhalbDerBereicheGelöschtUndAbgelaufenWirdÜbergangen()
        {
            MitImport(delegate(DBAL.Database db, ImportControl ic, string Ordner, Dialoge d)
            {
                // As tested, the bounds are inclusive: 2000 is imported, while 1999 and 3000 are
                // not.
                ic.TextBoxKontaktVon.Text = "2000";
                ic.TextBoxKontaktBis.Text = "2999";
                ic.TextBoxArtikelVon.Text = "5000";
                ic.TextBoxArtikelBis.Text = "5999";
                // 2001 is inside the range, but it has "J" in field 21 and is passed over.
                Importieren(ic, Ordner, ImportExportItemTyp.Adressliste, Zeile(ImportExportItemTyp.Adressliste, 0, "1999"), Zeile(ImportExportItemTyp.Adressliste, 0, "2000"),
                    Zeile(ImportExportItemTyp.Adressliste, 0, "2001", 21, "J"), Zeile(ImportExportItemTyp.Adressliste, 0, "3000"));
                // Wert returns a single object, which string.Join turns into its string. "2000"
                // means it is the only new address above 1001.
                Assert.Equal("2000", string.Join(",", Wert(db, "SELECT string_agg(Nummer::text, ',') FROM A_ADRESSEN WHERE Nummer > 1001")));
                // Likewise, only 5000 is imported; 5001, with "1" in field 42, is passed over.
                Importieren(ic, Ordner, ImportExportItemTyp.Artikel, Zeile(ImportExportItemTyp.Artikel, 0, "4999"), Zeile(ImportExportItemTyp.Artikel, 0, "5000"),
                    Zeile(ImportExportItemTyp.Artikel, 0, "5001", 42, "1"), Zeile(ImportExportItemTyp.Artikel, 0, "6000"));
                Assert.Equal("00000000000000005000", string.Join(",", Wert(db, "SELECT string_agg(Artikelnummer, ',') FROM A_ARTIKEL WHERE Artikelnummer > '00000000000000004711'")));
                // Article 5555 is inserted directly, so only the expiry in field 5 decides between
                // the two lines.
                Sql(db, "INSERT INTO A_ARTIKEL (Artikelnummer) VALUES ('00000000000000005555')");
                Importieren(ic, Ordner, ImportExportItemTyp.Verkaufskonditionen, Zeile(ImportExportItemTyp.Verkaufskonditionen, 3, "5555", 5, "20200101"), Zeile(ImportExportItemTyp.Verkaufskonditionen, 3, "5555", 5, "20991231"));
                // Only the line with the later field-5 value is stored; the expired one is
                // skipped.
                Assert.Equal(1L, Wert(db, "SELECT COUNT(*) FROM A_VERKAUFSKONDITIONEN"));
                // Skipped lines count as successes, not failures, so the two lines give 2 and no
                // error.
                Assert.Equal("2/0", Zähler(ic, ImportExportItemTyp.Verkaufskonditionen));
            });
        }

        [Fact]
        public void LeseformateDerFelder()
        {
            // Fields are read in turn from the current position. " ab " trims to "ab", "0042" is
            // 42, and "-0150" with two decimals is -1.5. The next eight characters are year, month
            // and day, and "1" and "J" both read as true.
            ImportLine l = new ImportLine(new StringReader(" ab 0042-0150202401311J  x  Eins\nZwei\nRest\n    0012"), ImportExportItemTyp.Artikel, null, 7);
            Assert.Equal("ab", l.ReadString(4));
            Assert.Equal(42, l.ReadInteger(4));
            Assert.Equal(-1.5, l.ReadDouble(5, 2));
            Assert.Equal(new DateTime(2024, 1, 31), l.ReadDate());
            Assert.True(l.ReadBool());
            Assert.True(l.ReadBool());
            Assert.Equal("  x  ", l.ReadStringOhneTrim(5));
            // Each of the three parts ends at its line break before reaching 10 characters, and
            // the parts are joined with CRLF. Reading then continues after the third break.
            Assert.Equal("Eins\r\nZwei\r\nRest", l.ReadStringCRLF(3, 10));
            // Four blanks read as 0.
            Assert.Equal(0, l.ReadInteger(4));
            Assert.Equal(12, l.ReadInteger(4));
            // At the end of the input, a date reads as DateTime.MinValue and a flag as false.
            Assert.Equal(DateTime.MinValue, l.ReadDate());
            Assert.False(l.ReadBool());

            ImportLine k = new ImportLine(new StringReader("ab  cd  ef  12x4"), ImportExportItemTyp.Artikel, null, 1);
            // Three parts of four characters each, trimmed and joined with CRLF, which leaves the
            // position at offset 12.
            Assert.Equal("ab\r\ncd\r\nef", k.ReadString(3, 4));
            ImportException e = Assert.Throws<ImportException>(delegate { k.ReadInteger(4); });
            Assert.Same(k, e.ImportLine);
            // "12x4" starts at offset 12, which the description reports as column 13, counting
            // from 1. The exception also carries the line it came from.
            Assert.Contains("Spalte 13", e.Description);
        }
    }
}
