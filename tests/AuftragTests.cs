/*
 * UI tests of the document headers for offers, orders and material slips. Anlegen opens a module
 * by menu path and saves a new header. Liste renders a list as "Nummer Kontakt Bezeichnung;".
 * Erstellen ticks one header in a creation module and converts it to an order. The tests check
 * numbering per kind, editing, rejection of bad input and the effect of a conversion on both
 * lists.
 */
using System.Windows.Forms;
using DAL.Auftrag;
using DAL.Auftrag.Forms;
using Xunit;
using static GalleLin.Tests.Testumgebung;

namespace GalleLin.Tests
{
    public class AuftragTests
    {
        /// <summary>
        /// After saving, the module opened by Menü stays current, so callers can read its list
        /// through w.Modul.
        /// </summary>
        private static void Anlegen(TestFenster w, string Menü, string Kunde, string Text)
        {
            w.Klick(Menü);
            AuftragControl a = (AuftragControl)w.Modul;
            a.ButtonNeu.PerformClick();
            a.TextBoxKunde.Text = Kunde;
            a.TextBoxBezeichnung.Text = Text;
            a.ButtonSpeichern.PerformClick();
        }

        private static string Liste(ListBox l)
        {
            string s = "";
            // Items must be KopfzeileItemView; the string keeps list order, so the asserts also
            // check sorting.
            foreach (KopfzeileItemView k in l.Items) s += k.Nummer + " " + k.Kontakt + " " + k.Bezeichnung + ";";
            return s;
        }

        /// <summary>
        /// Index is a position in the creation module's checked list, not a document number.
        /// </summary>
        private static void Erstellen(TestFenster w, string Menü, int Index)
        {
            w.Klick(Menü);
            AuftragserstellungControl e = (AuftragserstellungControl)w.Modul;
            e.CheckedListBoxKopfzeilen.SetItemChecked(Index, true);
            e.ButtonAuftragserstellung.PerformClick();
        }

        [Fact]
        public void AngeboteAnlegenUndJedeArtListetNurIhreBelege()
        {
            Ui(delegate
            {
                DBAL.Database db = NeueDatenbank();
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                {
                    Anlegen(w, "Angebote.Bearbeitung", "1001", "Fenster");
                    Anlegen(w, "Angebote.Bearbeitung", "1002", "Türen");
                    Anlegen(w, "Materialerfassung.Bearbeitung", "1003", "Schrauben");
                    // The material slip gets number 1 although two offers exist, so numbers count
                    // per kind.
                    Assert.Equal("1 1003 Schrauben;", Liste(((AuftragControl)w.Modul).ListBoxKopfzeilen));
                    w.Klick("Angebote.Bearbeitung");
                    AuftragControl a = (AuftragControl)w.Modul;
                    Assert.Equal("1 1001 Fenster;2 1002 Türen;", Liste(a.ListBoxKopfzeilen));
                    w.Klick("Aufträge.Bearbeitung");
                    Assert.Empty(((AuftragControl)w.Modul).ListBoxKopfzeilen.Items);

                    w.Klick("Angebote.Bearbeitung");
                    // Selecting index 1 loads the Türen offer into the edit boxes. Saving then
                    // updates it in place and keeps number 2.
                    a.ListBoxKopfzeilen.SelectedIndex = 1;
                    Assert.Equal("Türen", a.TextBoxBezeichnung.Text);
                    a.TextBoxBezeichnung.Text = "Türen und Tore";
                    a.ButtonSpeichern.PerformClick();
                    Assert.Equal("1 1001 Fenster;2 1002 Türen und Tore;", Liste(a.ListBoxKopfzeilen));
                    // Kopfzeilenart 0 is the kind used for offers here; the saved row carries
                    // today's date.
                    Assert.Equal(System.DateTime.Today, Wert(db, "SELECT Datum FROM A_KOPFZEILEN WHERE Nummer = 2 AND Kopfzeilenart = 0"));

                    // A non-numeric customer "x" makes the save add no row: the count stays at two
                    // offers plus one slip. COUNT(*) comes back as a long, hence 3L.
                    a.TextBoxKunde.Text = "x";
                    a.ButtonSpeichern.PerformClick();
                    Assert.Equal(3L, Wert(db, "SELECT COUNT(*) FROM A_KOPFZEILEN"));
                }
            });
        }

        [Fact]
        public void AngebotWirdZumAuftragUndVerlässtDieListe()
        {
            Ui(delegate
            {
                DBAL.Database db = NeueDatenbank();
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                {
                    // The existing order 1 makes the converted offer become order 2 rather than 1.
                    Anlegen(w, "Aufträge.Bearbeitung", "1009", "Altauftrag");
                    Anlegen(w, "Angebote.Bearbeitung", "1001", "Fenster");
                    Anlegen(w, "Angebote.Bearbeitung", "1002", "Türen");
                    // Index 1 is the second offer, Türen for 1002.
                    Erstellen(w, "Angebote.Auftragserstellung", 1);
                    // The converted offer leaves the creation list, and only Fenster remains.
                    Assert.Equal("1 1001 Fenster;", Liste(((AuftragserstellungControl)w.Modul).CheckedListBoxKopfzeilen));
                    w.Klick("Aufträge.Bearbeitung");
                    Assert.Equal("1 1009 Altauftrag;2 1002 Türen;", Liste(((AuftragControl)w.Modul).ListBoxKopfzeilen));
                    // The offer row is not deleted; it stays with Archiviert set to 1.
                    Assert.Equal(1, Wert(db, "SELECT Archiviert FROM A_KOPFZEILEN WHERE Kopfzeilenart = 0 AND Nummer = 2"));
                }
            });
        }

        [Fact]
        public void MaterialscheinWirdZumAuftrag()
        {
            Ui(delegate
            {
                DBAL.Database db = NeueDatenbank();
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                {
                    Anlegen(w, "Materialerfassung.Bearbeitung", "1003", "Schrauben");
                    Anlegen(w, "Angebote.Bearbeitung", "1001", "Fenster");
                    // Converting the material slip empties the material creation list...
                    Erstellen(w, "Materialerfassung.Auftragserstellung", 0);
                    Assert.Empty(((AuftragserstellungControl)w.Modul).CheckedListBoxKopfzeilen.Items);
                    w.Klick("Aufträge.Bearbeitung");
                    Assert.Equal("1 1003 Schrauben;", Liste(((AuftragControl)w.Modul).ListBoxKopfzeilen));
                    w.Klick("Angebote.Auftragserstellung");
                    // ...while the offer creation list still holds its one offer, so a conversion
                    // affects only its own kind.
                    Assert.Single(((AuftragserstellungControl)w.Modul).CheckedListBoxKopfzeilen.Items);
                }
            });
        }
    }
}
