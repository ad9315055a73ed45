/*
 * Exercises printing through the main window. Each test builds a fresh database with three
 * document headers for customer 1001, starts the window, and drives menu entries while a Dialoge
 * instance answers the modal dialogs. Drucker picks a printer by answering the printer dialog. The
 * reprint test checks the listed documents, the layout of the printed page and the text of the PDF
 * that the "PDF" printer writes. The last test checks that the printer and the local settings are
 * kept per company.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DAL.Auftrag.Forms;
using DAL.Common.Forms;
using DAL.Common.Reports;
using Xunit;
using static GalleLin.Tests.Testumgebung;

namespace GalleLin.Tests
{
    public class DruckTests
    {
        /// <summary>
        /// Everything runs inside Ui, so the database, the dialog answerer and the window live on
        /// one STA thread. The using blocks dispose the window and stop the dialog timer even when
        /// Test throws.
        /// </summary>
        private static void MitBelegen(Action<TestFenster, Dialoge> Test)
        {
            Ui(delegate
            {
                DBAL.Database db = NeueDatenbank();
                Sql(db, "INSERT INTO A_ADRESSEN (Nummer, MatchCode) VALUES (1001, 'KUNDE1')");
                // The three rows differ in their first column (0, 1 and 3) and carry numbers 7, 8
                // and 9. The reprint test expects each Wiederholungsdruck entry to list only the
                // row of its own kind.
                Sql(db, "INSERT INTO A_KOPFZEILEN VALUES (0, 7, '2024-05-06', 1001, 'Angebot Fenster', 0), (1, 8, '2024-05-07', 1001, 'Rechnung Fenster', 0), (3, 9, '2024-05-08', 1001, 'Bestellung', 0)");
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                    Test(w, d);
            });
        }

        private static void Drucker(TestFenster w, Dialoge d, string Name)
        {
            // Set before the click: the printer dialog is modal, so the timer answers it while
            // Klick is still inside PerformClick.
            d.Behandeln = delegate(Form f)
            {
                PrinterSelectDialog p = (PrinterSelectDialog)f;
                p.ComboBoxDrucker.SelectedItem = Name;
                p.ButtonOK.PerformClick();
            };
            w.Klick("Datei.Druckereinstellungen");
            // Cleared after the dialog has closed, so later dialogs are answered with
            // Dialoge.Antwort again.
            d.Behandeln = null;
        }

        [Fact]
        public void WiederholungsdruckListetSeineBelegartUndDrucktDenGewählten()
        {
            MitBelegen(delegate(TestFenster w, Dialoge d)
            {
                w.Klick("Aufträge.Wiederholungsdruck");
                // The test keeps this same control after the Angebote entry is clicked and expects
                // its list to be reloaded with the single 'Angebot Fenster' row.
                WiederholungsdruckControl wd = (WiederholungsdruckControl)w.Modul;
                Assert.Single(wd.ListBoxBelege.Items);
                w.Klick("Angebote.Wiederholungsdruck");
                Assert.Single(wd.ListBoxBelege.Items);
                Assert.Contains("Angebot Fenster", wd.ListBoxBelege.Items[0].ToString());
                wd.ListBoxBelege.SelectedIndex = 0;

                w.Klick("Datei.Seitenansicht");
                // Two modal dialogs have been noted by now, the one opened by the preview among
                // them.
                Assert.Equal(2, d.Titel.Count);
                // The preview's page as printed: the text from 12 % of the width, the footer low.
                MLReport r = ((ControlPrint)w.Modul).Druckdokument();
                // A PreviewPrintController renders the pages into images instead of sending them
                // to a printer, so the page can be measured.
                r.PrintController = new PreviewPrintController();
                r.Print();
                Bitmap b = (Bitmap)((PreviewPrintController)r.PrintController).GetPreviewPageInfo()[0].Image;
                int Links = b.Width, Unten = 0;
                // Every second pixel in both directions is sampled, and a red value below 128
                // counts as ink. Links ends as the leftmost dark column and Unten as the lowest
                // dark row.
                for (int x = 0; x < b.Width; x += 2)
                    for (int y = 0; y < b.Height; y += 2)
                        if (b.GetPixel(x, y).R < 128) { Links = Math.Min(Links, x); Unten = Math.Max(Unten, y); }
                // Integer percentages: a first dark pixel at x = 102 on a page 850 wide gives 102
                // * 100 / 850 = 12, inside 10 to 13.
                Assert.InRange(Links * 100 / b.Width, 10, 13);
                Assert.InRange(Unten * 100 / b.Height, 88, 92);

                string Ordner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
                Drucker(w, d, "PDF");
                // One second before now, so a file whose timestamp falls in the same tick still
                // counts as new.
                DateTime Start = DateTime.Now.AddSeconds(-1);
                w.Klick("Datei.Drucken");
                string Text = "";
                // Polls at most 100 times at 100 ms, about ten seconds, for a non-empty PDF newer
                // than Start. If none appears, Text stays empty and the assertions below fail.
                for (int i = 0; i < 100 && Text == ""; i++)
                {
                    Thread.Sleep(100);
                    if (Directory.Exists(Ordner))
                    foreach (FileInfo f in new DirectoryInfo(Ordner).GetFiles("*.pdf"))
                        if (f.LastWriteTime >= Start && f.Length > 0) Text = PdfText(f.FullName);
                }
                Assert.Contains("Nummer: 7", Text);
                Assert.Contains("Kunde: 1001 KUNDE1", Text);
                Assert.Contains("Text: Angebot Fenster", Text);
                Assert.Contains("Nicht lizenzierte Version", Text);
            });
        }

        /// <summary>
        /// Runs pdftotext with "-" as its output, which writes the text to standard output. The
        /// output is read to the end before WaitForExit, so the child cannot block on a full pipe.
        /// </summary>
        private static string PdfText(string Datei)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + Datei + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }

        [Fact]
        public void DruckenIstNurInDruckbarenModulenMöglich()
        {
            MitBelegen(delegate(TestFenster w, Dialoge d)
            {
                // The module shown at start is not printable, so both entries start disabled.
                Assert.False(w.Menü.FindItem("Datei.Drucken").Enabled);
                Assert.False(w.Menü.FindItem("Datei.Seitenansicht").Enabled);
                // Clicking the disabled entry must not throw.
                w.Klick("Datei.Drucken");
                w.Klick("Bestellwesen.Wiederholungsdruck");
                Assert.True(w.Menü.FindItem("Datei.Drucken").Enabled);
                Assert.True(w.Menü.FindItem("Datei.Seitenansicht").Enabled);
            });
        }

        [Fact]
        public void JedeFirmaBehältIhrenDruckerUndIhreLokalenEinstellungen()
        {
            MitBelegen(delegate(TestFenster w, Dialoge d)
            {
                // Band 0, Firma A, is current at start, so PDF2 goes to Firma A and, after the
                // band switch, PDF goes to Firma B.
                Drucker(w, d, "PDF2");
                w.Leiste.SetCurrentBand(1);
                Drucker(w, d, "PDF");
                w.Leiste.SetCurrentBand(0);
                w.Klick("Aufträge.Wiederholungsdruck");
                Assert.Equal("PDF2", ((ControlPrint)w.Modul).Druckdokument().PrinterSettings.PrinterName);
                // Firma B's reprint control is reached through its own FirmaControls without
                // switching to it, and it reports its own printer.
                Assert.Equal("PDF", ((ControlPrint)w.Firma("Firma B")[FirmaControl.Wiederholungsdruck]).Druckdokument().PrinterSettings.PrinterName);

                // The local-settings dialog is expected to preselect Firma A's printer; a new
                // import folder is typed in and confirmed.
                d.Behandeln = delegate(Form f)
                {
                    LocalSettingsDialog l = (LocalSettingsDialog)f;
                    Assert.Equal("PDF2", l.ComboBoxDrucker.SelectedItem);
                    l.TextBoxImportordner.Text = "/tmp/import";
                    l.ButtonOK.PerformClick();
                };
                w.Klick("Datei.LokaleEinstellungen");
                Assert.Equal("/tmp/import", LokaleEinstellungen.Lesen("Firma A", "Importordner"));
                Assert.Equal("PDF2", LokaleEinstellungen.Lesen("Firma A", "Drucker"));
                // Only Firma A's entries were written, so Firma B's import folder reads back
                // empty.
                Assert.Equal("", LokaleEinstellungen.Lesen("Firma B", "Importordner"));
            });
        }
    }
}
