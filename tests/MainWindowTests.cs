/*
 * Checks the main window as the user anna sees it: start-up, the company bands and company
 * selection, every menu entry and tree node, and the view switches. It also checks where context
 * menus go and which entries the project switches and roles show. Every test that opens the window
 * runs on an STA thread via Ui with a fresh database, while Dialoge answers the modal dialogs. The
 * last two tests use the menu classes and Tabellennamen alone, without a window.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DAL.Common;
using DAL.Common.Forms;
using DAL.Kontakt;
using Xunit;
using static GalleLin.Tests.Testumgebung;

namespace GalleLin.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartÖffnetMenüBänderKopfLizenzmeldungUndAdressen()
        {
            Ui(delegate
            {
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(NeueDatenbank(), d))
                {
                    Assert.True(w.Menü.MenuItems.Count > 5);
                    // Firma C is not listed, since anna has no role there.
                    Assert.Equal(2, w.Leiste.Bands.Count);
                    Assert.Equal("Firma A", w.Leiste.Bands[0].Name);
                    Assert.Equal("Firma B", w.Leiste.Bands[1].Name);
                    // The header joins the module's title and the company, followed by the license
                    // state.
                    Assert.Equal("Adressen - Firma A (nicht lizenziert)", w.Kopf);
                    Assert.Contains("Lizenzinformation", d.Titel);
                    Assert.IsType<DAL.Kontakt.Forms.KontakteControl>(w.Modul);
                    Assert.True(w.Modul.Visible);
                }
            });
        }

        [Fact]
        public void UnbekannterBenutzerBekommtEineMeldung()
        {
            Ui(delegate
            {
                NeueDatenbank();
                using (Dialoge d = new Dialoge())
                {
                    // Main is given a user with no roles and must show exactly one dialog and end
                    // with no form left open.
                    Program.Main(new[] { "niemand" });
                    Assert.Single(d.Titel);
                    Assert.Empty(Application.OpenForms);
                }
            });
        }

        [Fact]
        public void FirmenwechselPerBandUndAuswahlBehältDasLetzteModul()
        {
            Ui(delegate
            {
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(NeueDatenbank(), d))
                {
                    // Opened in Firma A, so the checks below can show that Firma A keeps this
                    // module across the switch.
                    w.Klick("Aktivitätenverwaltung");
                    Assert.Equal("Aktivitäten - Firma A (nicht lizenziert)", w.Kopf);

                    w.Leiste.SetCurrentBand(1);
                    // Nothing has been opened in Firma B yet, so it shows Adressen.
                    Assert.Equal("Adressen - Firma B (nicht lizenziert)", w.Kopf);
                    Assert.Same(w.Firma("Firma B"), w.Aktuelle);
                    // DatabaseTools is hidden in Firma B, where anna has role B, and visible again
                    // in Firma A, where she has role A.
                    Assert.False(w.Menü.FindItem("Diverses.DatabaseTools").Visible);

                    // Choosing in the combo box switches the band too, and DoEvents lets the
                    // selection change be handled.
                    w.Firmenauswahl.SelectedItem = "Firma A";
                    Application.DoEvents();
                    Assert.Equal("Aktivitäten - Firma A (nicht lizenziert)", w.Kopf);
                    Assert.Equal(0, w.Leiste.CurrentBand);
                    Assert.True(w.Menü.FindItem("Diverses.DatabaseTools").Visible);
                }
            });
        }

        [Fact]
        public void JederMenüeintragUndJederKnotenÖffnetSeinModul()
        {
            Ui(delegate
            {
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(NeueDatenbank(), d))
                {
                    XmlDocument menü = new XmlDocument();
                    // The entries come from the embedded menu resource, and only leaves (items
                    // without sub-items) are clicked.
                    menü.Load(typeof(MainWindow).Assembly.GetManifestResourceStream("ML_Soft.MainMenu.xml"));
                    foreach (XmlElement e in menü.SelectNodes("//Item[not(Item)]"))
                    {
                        string id = e.GetAttribute("ID");
                        // File and view entries are skipped because they open no module, and
                        // Datei.Beenden would close the window.
                        if (id.StartsWith("Datei.") || id.StartsWith("Ansicht.")) continue;
                        w.Klick(id);
                        Assert.True(w.Modul.Visible, id);
                        // Each module must be visible, named in the header for Firma A, and the
                        // only visible control among its siblings.
                        Assert.StartsWith(w.Modul.HeaderText + " - Firma A", w.Kopf);
                        foreach (Control c in w.Modul.Parent.Controls)
                            Assert.True(c == w.Modul || !c.Visible, id);
                    }
                    // Both reprint entries are expected to name, in the header, the document kind
                    // of the entry clicked last.
                    w.Klick("Angebote.Wiederholungsdruck");
                    Assert.Equal("Wiederholungsdruck Angebot", w.Modul.HeaderText);
                    w.Klick("Bestellwesen.Wiederholungsdruck");
                    Assert.Equal("Wiederholungsdruck Bestellung", w.Modul.HeaderText);

                    TreeView tv = (TreeView)w.Leiste.Bands[0].ChildControl;
                    // The first child of the third child of the first root node carries the menu
                    // ID Angebote.Bearbeitung as its Tag; selecting it opens that module.
                    TreeNode knoten = tv.Nodes[0].Nodes[2].Nodes[0];
                    Assert.Equal("Angebote.Bearbeitung", knoten.Tag);
                    tv.SelectedNode = knoten;
                    Assert.Equal("Angebote", w.Modul.HeaderText);

                    w.Klick("Datei.Beenden");
                    // Either state passes, since the window may be hidden or disposed after
                    // Beenden.
                    Assert.True(w.IsDisposed || !w.Visible);
                }
            });
        }

        [Fact]
        public void AnsichtSchaltetAktivitätenfilterUndNavigationsleiste()
        {
            Ui(delegate
            {
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(NeueDatenbank(), d))
                {
                    DAL.Firmendaten.FirmenDaten fd = w.Aktuelle.FirmenDaten;
                    // At start the filter is anna's own address, number 1.
                    Assert.Equal(1, fd.Benutzerfilter.Nummer);
                    // The first click checks the entry and widens the filter to all addresses; the
                    // second click restores the user's own.
                    w.Klick("Ansicht.Aktivitäten");
                    Assert.True(w.Menü.FindItem("Ansicht.Aktivitäten").Checked);
                    Assert.Same(KontakteItemView.AlleAdressen, fd.Benutzerfilter);
                    w.Klick("Ansicht.Aktivitäten");
                    Assert.Same(fd.Benutzer, fd.Benutzerfilter);

                    Assert.True(w.Menü.FindItem("Ansicht.Navigationsleiste").Checked);
                    w.Klick("Ansicht.Navigationsleiste");
                    Assert.False(w.Leiste.Visible);
                    w.Klick("Ansicht.Navigationsleiste");
                    Assert.True(w.Leiste.Visible);
                }
            });
        }

        [Fact]
        public void KontextmenüDesFokussiertenSteuerelementsGehtAnDasBand()
        {
            Ui(delegate
            {
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(NeueDatenbank(), d))
                {
                    // A ContextMenu set on the module must move to band 0's child when a control
                    // deep inside the module takes the focus; the status bar then names the
                    // module.
                    ContextMenu cm = new ContextMenu();
                    DAL.Kontakt.Forms.KontakteControl k = (DAL.Kontakt.Forms.KontakteControl)w.Modul;
                    k.ContextMenu = cm;
                    k.AktivitätenControl.ButtonForward.Focus();
                    Application.DoEvents();
                    Assert.Same(cm, w.Leiste.Bands[0].ChildControl.ContextMenu);
                    Assert.Equal("Adressen", w.StatusText);
                }
            });
        }

        [Fact]
        public void ProjektschalterZeigenUndVerbergenIhreMenüeinträge()
        {
            string[] Sonder = { "Diverses.DatenImport.MoosburgerExcelVerarbeitung", "Diverses.DatenImport.BarcodeCS1504Einlesen", "Diverses.DatenExport.ScannerArtikeldatei", "Diverses.DatenExport.CocaColaStatistik" };
            Ui(delegate
            {
                DBAL.Database db = NeueDatenbank();
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                {
                    // Renders the four entries of Sonder as 1 or 0 in order, with "U" appended
                    // while Übersicht.Inventur is visible.
                    Func<string> Sichtbar = delegate
                    {
                        string s = "";
                        foreach (string id in Sonder) s += w.Menü.FindItem(id).Visible ? "1" : "0";
                        return s + (w.Menü.FindItem("Übersicht.Inventur").Visible ? "U" : "");
                    };
                    Action<string, string> Schalter = delegate(string Diverses, string Textbaustein)
                    {
                        // Replaces every constant with the two switch rows, 106 and 107, then
                        // opens Adressen; after that the menu must reflect the new switches.
                        Sql(db, "DELETE FROM A_KONSTANTEN");
                        Sql(db, "INSERT INTO A_KONSTANTEN (Kennung, Nummer, Wert) VALUES ('PROJSCHALTER', 106, '" + Diverses + "'), ('PROJSCHALTER', 107, '" + Textbaustein + "')");
                        w.Klick("Stammdaten.Adressen");
                    };
                    // MOOSBURGER shows only the first entry and "X ILAM" shows all four. CS1504
                    // with GETRÄNKE shows the second and fourth, SCANNER in 107 shows the third,
                    // and DEBUG shows none but Inventur.
                    Assert.Equal("0000", Sichtbar());
                    Schalter("MOOSBURGER", "");
                    Assert.Equal("1000", Sichtbar());
                    Schalter("X ILAM", "");
                    Assert.Equal("1111", Sichtbar());
                    Schalter("CS1504", "GETRÄNKE");
                    Assert.Equal("0101", Sichtbar());
                    Schalter("", "SCANNER");
                    Assert.Equal("0010", Sichtbar());
                    Schalter("DEBUG", "");
                    Assert.Equal("0000U", Sichtbar());
                    Schalter("", "");
                    Assert.Equal("0000", Sichtbar());
                }
                // Firma 2 is Firma B; with role D there, all four entries show even though both
                // switches are empty.
                Sql(db, "UPDATE BENUTZERROLLEN SET Rolle = 'D' WHERE Firma = 2");
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                {
                    w.Leiste.SetCurrentBand(1);
                    foreach (string id in Sonder) Assert.True(w.Menü.FindItem(id).Visible, id);
                }
            });
        }

        [Fact]
        public void RollenfilterVonMenüUndBaum()
        {
            XmlDocument x = new XmlDocument();
            x.LoadXml("<Menu><Item ID='a' Text='A'><Item ID='a.1' Text='1' Rollen='A,D' /><Item ID='a.2' Text='2' /></Item><Item ID='b' Text='B' Rollen='B' /></Menu>");
            // With role D, item b (role B only) is dropped, while a.1 (A,D) and a.2 (no list)
            // stay. The result is one node whose single child, a, holds both.
            TreeNode[] tns = ApplicationBase.MenuReader.CreateTreeViewItems(new TreeNode("R"), x.DocumentElement, "D");
            Assert.Single(tns);
            Assert.Single(tns[0].Nodes);
            Assert.Equal(new[] { "a.1", "a.2" }, new[] { (string)tns[0].Nodes[0].Nodes[0].Tag, (string)tns[0].Nodes[0].Nodes[1].Tag });

            ApplicationBase.MainMenuToolBar m = new ApplicationBase.MainMenuToolBar(x.DocumentElement, delegate { });
            // Hidden by hand: ApplySecurity("B") is expected to leave a.2 hidden, although it has
            // no role list, and to hide a.1, whose list lacks B.
            m.FindItem("a.2").Visible = false;
            m.ApplySecurity("B");
            Assert.False(m.FindItem("a.1").Visible);
            Assert.False(m.FindItem("a.2").Visible);
            Assert.True(m.FindItem("b").Visible);
            // With role A, a.1 shows again and b, limited to B, is hidden.
            m.ApplySecurity("A");
            Assert.True(m.FindItem("a.1").Visible);
            Assert.False(m.FindItem("b").Visible);
        }

        [Fact]
        public void TabellennamenErsetzen()
        {
            // Each $NAME$ of the four named tables becomes the given name, any other becomes the
            // prefix plus the name, and a lone "$" stays as it is.
            Tabellennamen t = new Tabellennamen("F1_", "ADR", "ART", "KON", "TXT");
            Assert.Equal("SELECT * FROM ADR, ART, KON, TXT, F1_AKTIVITAETEN WHERE x = '$'",
                t.ReplaceTablenames("SELECT * FROM $ADRESSEN$, $ARTIKEL$, $KONSTANTEN$, $TEXTBAUSTEINE$, $AKTIVITAETEN$ WHERE x = '$'"));
        }
    }
}
