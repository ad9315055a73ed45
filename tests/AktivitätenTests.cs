/*
 * UI tests of the activities module. MitAktivitäten seeds a fresh database with five addresses,
 * one of them flagged deleted, five activities and a date constant, then starts the window and
 * runs the test. The tests check which activities are listed in the own and the all-activities
 * views, that selecting an activity selects its address in the contacts module, and that the
 * forward and back buttons in the contacts module page through the activities.
 */
using System.Windows.Forms;
using DAL.Aktivitäten;
using DAL.Aktivitäten.Forms;
using DAL.Common.Forms;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using Xunit;
using static GalleLin.Tests.Testumgebung;

namespace GalleLin.Tests
{
    public class AktivitätenTests
    {
        /// <summary>
        /// Everything runs inside Ui. The window is disposed before Dialoge, because the using
        /// blocks unwind in reverse order.
        /// </summary>
        private static void MitAktivitäten(System.Action<TestFenster> Test)
        {
            Ui(delegate
            {
                DBAL.Database db = NeueDatenbank();
                // Numbers 1 and 2 are the values used as Verantwortlicher below; 1001 to 1003 are
                // the contacts.
                Sql(db, "INSERT INTO A_ADRESSEN (Nummer, MatchCode) VALUES (1, 'ANNA'), (2, 'BERT'), (1001, 'KUNDE1'), (1002, 'KUNDE2'), (1003, 'WEG')");
                // 1003 stays in the table but is flagged deleted, so the contacts list shows only
                // 4 of the 5 addresses, while its activity 'Weg' still appears in the activity
                // list.
                Sql(db, "UPDATE A_ADRESSEN SET Gelöscht = 1 WHERE Nummer = 1003");
                // 'Alt', dated 2023-12-31, is the only activity before the date stored under
                // PROJSCHALTER 104, and no expectation ever lists it. 'Angebot' is the only
                // activity with Verantwortlicher 2.
                Sql(db, "INSERT INTO A_AKTIVITAETEN (Termin, Beschreibung, Kontakt, Verantwortlicher) VALUES "
                    + "('2024-03-01', 'Anruf', 1001, 1), ('2024-03-02', 'Besuch', 1002, 1), ('2024-03-03', 'Angebot', 1001, 2), ('2023-12-31', 'Alt', 1002, 1), ('2024-03-04', 'Weg', 1003, 1)");
                Sql(db, "INSERT INTO A_KONSTANTEN (Kennung, Nummer, Wert) VALUES ('PROJSCHALTER', 104, '01.01.2024')");
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                    Test(w);
            });
        }

        /// <summary>
        /// Joins the descriptions in list order with a trailing ';', so an empty list gives "".
        /// </summary>
        private static string Beschreibungen(ListBox l)
        {
            string s = "";
            foreach (AktivitätItemView a in l.Items) s += a.Beschreibung + ";";
            return s;
        }

        [Fact]
        public void ListetDieEigenenOderAlleAktivitätenAbDemEinleseDatum()
        {
            MitAktivitäten(delegate(TestFenster w)
            {
                w.Klick("Aktivitätenverwaltung");
                AktivitätenControl a = (AktivitätenControl)w.Modul;
                // The own view omits Angebot (Verantwortlicher 2) and Alt. The list is ordered by
                // Termin: 03-01, 03-02, 03-04.
                Assert.Equal("Anruf;Besuch;Weg;", Beschreibungen(a.ListBoxAktivitäten));
                // Toggling the view and reopening the module adds Angebot in date order; a second
                // toggle restores the own view.
                w.Klick("Ansicht.Aktivitäten");
                w.Klick("Aktivitätenverwaltung");
                Assert.Equal("Anruf;Besuch;Angebot;Weg;", Beschreibungen(a.ListBoxAktivitäten));
                w.Klick("Ansicht.Aktivitäten");
                w.Klick("Aktivitätenverwaltung");
                Assert.Equal("Anruf;Besuch;Weg;", Beschreibungen(a.ListBoxAktivitäten));
            });
        }

        [Fact]
        public void AuswahlEinerAktivitätWähltIhreAdresse()
        {
            MitAktivitäten(delegate(TestFenster w)
            {
                // The contacts module is the one current after the start.
                KontakteControl k = (KontakteControl)w.Modul;
                Assert.Equal(4, k.ListBoxAdressen.Items.Count);
                w.Klick("Aktivitätenverwaltung");
                ((AktivitätenControl)w.Modul).ListBoxAktivitäten.SelectedIndex = 1;
                // Index 1 is Besuch, whose contact is 1002, so the contacts list follows the
                // selection even though the activities module is in front.
                Assert.Equal(1002, ((KontakteItemView)k.ListBoxAdressen.SelectedItem).Nummer);
                // The contact's embedded list shows only Besuch for 1002, because Alt, also for
                // 1002, is before the date limit.
                Assert.Equal("Besuch;", Beschreibungen(k.AktivitätenControl.ListBoxAktivitäten));
                w.Klick("Stammdaten.Adressen");
                Assert.Equal(1002, ((KontakteItemView)k.ListBoxAdressen.SelectedItem).Nummer);
                // The activity of the deleted address 1003: no address, no activities.
                w.Klick("Aktivitätenverwaltung");
                ((AktivitätenControl)w.Modul).ListBoxAktivitäten.SelectedIndex = 2;
                // Index 2 is Weg, whose contact 1003 is deleted. Nothing is selected in the
                // contacts list and the embedded list is empty.
                Assert.Null(k.ListBoxAdressen.SelectedItem);
                Assert.Empty(k.AktivitätenControl.ListBoxAktivitäten.Items);
            });
        }

        [Fact]
        public void VorUndZurückBlätternDieAktivitätenUndDieAdresseFolgt()
        {
            MitAktivitäten(delegate(TestFenster w)
            {
                // Right after the start, before the activities module was opened.
                AktivitätenControl a = (AktivitätenControl)w.Aktuelle[FirmaControl.Aktivitäten];
                KontakteControl k = (KontakteControl)w.Modul;
                // The own list holds three items: Anruf, Besuch and Weg. Forward with no selection
                // goes to index 0 (Anruf, 1001).
                k.AktivitätenControl.ButtonForward.PerformClick();
                Assert.Equal(0, a.ListBoxAktivitäten.SelectedIndex);
                Assert.Equal(1001, ((KontakteItemView)k.ListBoxAdressen.SelectedItem).Nummer);
                k.AktivitätenControl.ButtonForward.PerformClick();
                Assert.Equal(1002, ((KontakteItemView)k.ListBoxAdressen.SelectedItem).Nummer);
                k.AktivitätenControl.ButtonForward.PerformClick();
                k.AktivitätenControl.ButtonForward.PerformClick();
                // Clicks three and four reach index 2 and then stay there, so forward stops at the
                // last item.
                Assert.Equal(2, a.ListBoxAktivitäten.SelectedIndex);
                k.AktivitätenControl.ButtonBackward.PerformClick();
                k.AktivitätenControl.ButtonBackward.PerformClick();
                k.AktivitätenControl.ButtonBackward.PerformClick();
                // Back goes from 2 to 1 to 0, then stays at 0, and the address returns to 1001.
                Assert.Equal(0, a.ListBoxAktivitäten.SelectedIndex);
                Assert.Equal(1001, ((KontakteItemView)k.ListBoxAdressen.SelectedItem).Nummer);
            });
        }
    }
}
