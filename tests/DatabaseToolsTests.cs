/*
 * UI tests of the database-tools module. MitDatenbankTools seeds six tables with the cut-off
 * constant and three dated rows each, opens the module and sets the answer that Dialoge gives to
 * confirmations. The tests check that each date button deletes only the rows before the cut-off,
 * that the answer No or an empty date deletes nothing, and check the deleted-addresses and
 * null-contact buttons.
 */
using System.Windows.Forms;
using Xunit;
using static GalleLin.Tests.Testumgebung;

namespace GalleLin.Tests
{
    public class DatabaseToolsTests
    {
        private static readonly string[][] Knöpfe =
        {
            // button, PROGSCHALTER, table, date column, label
            new[] { "ButtonAdressAktivitaetenPerTerminLoeschen", "10", "A_AKTIVITAETEN", "Termin", "LabelAnzeigeAktivitaetenTermindatum" },
            new[] { "ButtonEinkaufskonditionenLoeschen", "50", "A_EINKAUFSKONDITIONEN", "GültigBis", "LabelAnzeigeEinkaufskonditionenGueltigBis" },
            new[] { "ButtonKundeninfoLoeschen", "110", "A_KUNDENINFO", "Rechnungsdatum", "LabelAnzeigeKundeninfoLoeschdatum" },
            new[] { "ButtonLagerbewegungenLoeschen", "120", "A_LAGERBEWEGUNGEN", "Datum", "LabelAnzeigeLagerbewegungenLoeschdatum" },
            new[] { "ButtonVerkaufskonditionenLoeschen", "220", "A_VERKAUFSKONDITIONEN", "GültigBis", "LabelAnzeigeVerkaufskonditionenGueltigBis" },
            new[] { "ButtonVertreterprovisionenLoeschen", "222", "A_VERTRETERPROVISIONEN", "GültigBis", "LabelAnzeigeVertreterprovisionenGueltigBis" },
        };

        private static void MitDatenbankTools(DialogResult Antwort, System.Action<DBAL.Database, Control> Test)
        {
            Ui(delegate
            {
                DBAL.Database db = NeueDatenbank();
                foreach (string[] k in Knöpfe)
                {
                    // The cut-off is stored as text in month.day.year order. Each label is
                    // expected to show this text unchanged.
                    Sql(db, "INSERT INTO A_KONSTANTEN (Kennung, Nummer, Wert) VALUES ('PROGSCHALTER', " + k[1] + ", '06.15.2020')");
                    // One row a minute before the cut-off day, one exactly on it and one later.
                    // Only the first is expected to go, so the comparison is strictly less than.
                    Sql(db, "INSERT INTO " + k[2] + " (" + k[3] + ") VALUES ('2020-06-14 23:59'), ('2020-06-15'), ('2021-01-01')");
                }
                using (Dialoge d = new Dialoge())
                using (TestFenster w = Starten(db, d))
                {
                    w.Klick("Diverses.DatabaseTools");
                    // The answer is set after the module opens and before any button is clicked,
                    // so it applies to every confirmation in the test.
                    d.Antwort = Antwort;
                    Test(db, w.Modul);
                }
            });
        }

        /// <summary>
        /// Finds the button by its Name among the module's direct children only.
        /// </summary>
        private static void Klick(Control Modul, string Name)
        {
            ((Button)Modul.Controls[Name]).PerformClick();
        }

        [Fact]
        public void JederDatumsknopfLöschtNurÄltereZeilen()
        {
            MitDatenbankTools(DialogResult.Yes, delegate(DBAL.Database db, Control m)
            {
                foreach (string[] k in Knöpfe)
                {
                    Klick(m, k[0]);
                    Assert.Equal("06.15.2020", m.Controls[k[4]].Text);
                    // Of the three rows, only the 2020-06-14 23:59 row is removed, leaving 2.
                    Assert.Equal(2L, Wert(db, "SELECT COUNT(*) FROM " + k[2]));
                    Assert.Equal(0L, Wert(db, "SELECT COUNT(*) FROM " + k[2] + " WHERE " + k[3] + " < '2020-06-15'"));
                }
            });
        }

        [Fact]
        public void NeinOderKeinDatumLässtAllesStehen()
        {
            MitDatenbankTools(DialogResult.No, delegate(DBAL.Database db, Control m)
            {
                foreach (string[] k in Knöpfe)
                {
                    Klick(m, k[0]);
                    // With the answer No, all three rows stay for every button.
                    Assert.Equal(3L, Wert(db, "SELECT COUNT(*) FROM " + k[2]));
                }
                Sql(db, "INSERT INTO A_ADRESSEN (Nummer, Gelöscht) VALUES (5, 1)");
                Klick(m, "ButtonAdressenEntfernen_nurGelöschte");
                // With the answer No, the address flagged deleted also stays.
                Assert.Equal(1L, Wert(db, "SELECT COUNT(*) FROM A_ADRESSEN WHERE Gelöscht = 1"));
                Klick(m, "ButtonTestFuerNeugierige");
                // The three A_AKTIVITAETEN rows seeded with only Termin have no Kontakt; they
                // survive the No answer.
                Assert.Equal(3L, Wert(db, "SELECT COUNT(*) FROM A_AKTIVITAETEN WHERE Kontakt IS NULL"));

                // Leaves one constant with an empty value and removes the rest, so every button
                // finds an empty or missing cut-off. Each label becomes empty and nothing is
                // deleted.
                Sql(db, "UPDATE A_KONSTANTEN SET Wert = '' WHERE Nummer = 10; DELETE FROM A_KONSTANTEN WHERE Nummer <> 10");
                foreach (string[] k in Knöpfe)
                {
                    Klick(m, k[0]);
                    Assert.Equal("", m.Controls[k[4]].Text);
                    Assert.Equal(3L, Wert(db, "SELECT COUNT(*) FROM " + k[2]));
                }
            });
        }

        [Fact]
        public void NurGelöschteAdressenWerdenEntfernt()
        {
            MitDatenbankTools(DialogResult.Yes, delegate(DBAL.Database db, Control m)
            {
                // Two addresses flagged deleted and one kept; the filter Nummer > 1 limits the
                // check to these rows.
                Sql(db, "INSERT INTO A_ADRESSEN (Nummer, Gelöscht) VALUES (5, 1), (6, 0), (7, 1)");
                Klick(m, "ButtonAdressenEntfernen_nurGelöschte");
                // string_agg returns "6" here; string.Join turns the returned object into that
                // text.
                Assert.Equal("6", string.Join(",", Wert(db, "SELECT string_agg(Nummer::text, ',') FROM A_ADRESSEN WHERE Nummer > 1")));
            });
        }

        [Fact]
        public void TestFürNeugierigeEntferntNurAktivitätenOhneKontakt()
        {
            MitDatenbankTools(DialogResult.Yes, delegate(DBAL.Database db, Control m)
            {
                // Together with the three date-seeded rows, this gives four activities without a
                // contact and one with contact 1001.
                Sql(db, "INSERT INTO A_AKTIVITAETEN (Termin, Kontakt) VALUES ('2024-01-01', NULL), ('2024-01-01', 1001)");
                Klick(m, "ButtonTestFuerNeugierige");
                // All activities without a contact are removed, including the date-seeded ones,
                // and the one linked to 1001 stays.
                Assert.Equal(0L, Wert(db, "SELECT COUNT(*) FROM A_AKTIVITAETEN WHERE Kontakt IS NULL"));
                Assert.Equal(1L, Wert(db, "SELECT COUNT(*) FROM A_AKTIVITAETEN WHERE Kontakt = 1001"));
            });
        }
    }
}
