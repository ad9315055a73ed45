/*
 * Shared test scaffolding. TestFenster opens the protected parts of MainWindow, and Dialoge
 * answers modal dialogs from a timer. Testumgebung rebuilds the database from the SQL scripts,
 * starts the window for a user and runs each test on an STA thread. Tests call Ui first and create
 * the database, Dialoge and the window inside it, so all of them share the thread whose message
 * loop the timer needs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ApplicationBase;
using DAL.Common;
using DAL.Common.Forms;
using DAL.Masterdaten;
using DBAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalleLin.Tests
{
    /// <summary>
    /// MainWindow with its frame's protected parts open to the tests.
    /// </summary>
    public class TestFenster : MainWindow
    {
        public TestFenster(Database db, MasterDaten md, BenutzerItemView biv) : base(db, md, biv) { }
        public MainMenuToolBar Menü { get { return MainMenuToolBar; } }
        public Teslab.Outlookbar.OutlookBar Leiste { get { return OutlookBar; } }
        public ComboBox Firmenauswahl { get { return ComboBoxFirma; } }
        public string Kopf { get { return LabelHeader.Text; } }
        public string StatusText { get { return StatusBar.Text; } }
        /// <summary>
        /// _AktuelleControls belongs to the company currently shown, and Modul is its active
        /// control.
        /// </summary>
        public FirmaControls Aktuelle { get { return (FirmaControls)_AktuelleControls; } }
        public FirmaControls Firma(string Bezeichnung) { return (FirmaControls)FirmenControls[Bezeichnung]; }
        public ControlBase Modul { get { return _AktuelleControls.CurrentActiveControl; } }
        /// <summary>
        /// DoEvents lets the messages queued by the click be handled before the test inspects the
        /// window.
        /// </summary>
        public void Klick(string ID) { Menü.FindItem(ID).PerformClick(); Application.DoEvents(); }
    }

    /// <summary>
    /// Answers the modal dialogs that open while it runs (message boxes among them) and notes
    /// their titles.
    /// </summary>
    public class Dialoge : IDisposable
    {
        public readonly List<string> Titel = new List<string>();
        public DialogResult Antwort = DialogResult.OK;
        /// <summary>
        /// Instead of answering: what to do with the dialog.
        /// </summary>
        public Action<Form> Behandeln;
        private readonly HashSet<Form> _Gesehen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer _Timer = new System.Windows.Forms.Timer();

        public Dialoge()
        {
            // Ticks every 20 ms on the creating thread. Forms timers also tick inside modal
            // message loops, so they reach a dialog while ShowDialog still blocks the caller.
            _Timer.Interval = 20;
            _Timer.Tick += delegate
            {
                // Copied first, because handling a dialog can close it and change OpenForms during
                // the loop.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    // _Gesehen.Add returns false for a form met before, so each dialog is noted
                    // and handled once. Non-modal and hidden forms are skipped.
                    if (!f.Modal || !f.Visible || !_Gesehen.Add(f)) continue;
                    Titel.Add(f.Text);
                    // Setting DialogResult on a modal form closes it with that result.
                    if (Behandeln != null) Behandeln(f); else f.DialogResult = Antwort;
                }
            };
            _Timer.Start();
        }

        public void Dispose()
        {
            _Timer.Dispose();
        }
    }

    public static class Testumgebung
    {
        public static string Verbindung { get { return ConfigurationManager.AppSettings["Datenbank"]; } }

        public static string Ordner(string Name)
        {
            // Walks up from the output folder to the first ancestor that holds a folder of that
            // name.
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(d.FullName, Name))) d = d.Parent;
            return Path.Combine(d.FullName, Name);
        }

        /// <summary>
        /// A fresh database: Firma A (role A) and Firma B (role B) for anna, whose own address
        /// is 1, and Firma C, where she has no role.
        /// </summary>
        public static Database NeueDatenbank()
        {
            Database db = new Database(Verbindung);
            // Dropping the whole public schema clears every table of the previous test. Because
            // all tests share this database, the assembly runs them one at a time.
            db.ServerConnection.ExecuteSQLQuery("DROP SCHEMA public CASCADE; CREATE SCHEMA public;");
            db.ServerConnection.ExecuteSQLQuery(File.ReadAllText(Path.Combine(Ordner("db"), "master.sql")));
            string Firma = File.ReadAllText(Path.Combine(Ordner("db"), "firma.sql"));
            string[] Rollen = { "A", "B", null };
            for (int i = 0; i < 3; i++)
            {
                // For i = 1: prefix "B_", tables B_ADRESSEN and so on, FIRMEN id 2 named 'Firma
                // B', and role B for anna.
                string p = "ABC"[i] + "_";
                db.ServerConnection.ExecuteSQLQuery(new Tabellennamen(p, p + "ADRESSEN", p + "ARTIKEL", p + "KONSTANTEN", p + "TEXTBAUSTEINE").ReplaceTablenames(Firma));
                Sql(db, "INSERT INTO FIRMEN VALUES (" + (i + 1) + ", 'Firma " + "ABC"[i] + "', '" + p + "', '" + p + "ADRESSEN', '" + p + "ARTIKEL', '" + p + "KONSTANTEN', '" + p + "TEXTBAUSTEINE', '')");
                if (Rollen[i] != null) Sql(db, "INSERT INTO BENUTZERROLLEN VALUES ('anna', " + (i + 1) + ", '" + Rollen[i] + "', 1)");
            }
            return db;
        }

        public static int Sql(Database db, string sql)
        {
            return db.ServerConnection.ExecuteSQLQuery(sql);
        }

        public static object Wert(Database db, string sql)
        {
            // Returns the first column of the first row; for COUNT(*) that is a long, as the
            // tests' 1L shows.
            return new DBAL.SQL.Client.SqlCommand(sql, db.ServerConnection).ExecuteScalar();
        }

        /// <summary>
        /// Starts the main window as Program does, for the user.
        /// </summary>
        public static TestFenster Starten(Database db, Dialoge d, string Benutzer = "anna")
        {
            MasterDaten md = new MasterDaten(db);
            TestFenster w = new TestFenster(db, md, md.Benutzer(Benutzer));
            w.Show();
            // Lets the window handle its show and load messages before the test goes on.
            Application.DoEvents();
            return w;
        }

        /// <summary>
        /// Runs the test on a thread of its own with a message loop, as the program does.
        /// </summary>
        public static void Ui(Action Test)
        {
            Exception Fehler = null;
            // Windows Forms needs an STA thread. The exception is caught here because one escaping
            // a worker thread would end the process instead of failing the test.
            Thread t = new Thread(delegate()
            {
                try { Test(); }
                catch (Exception e) { Fehler = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            // Wrapped with the original as the inner exception, so its stack trace is kept.
            if (Fehler != null) throw new Exception(Fehler.Message, Fehler);
        }
    }
}
