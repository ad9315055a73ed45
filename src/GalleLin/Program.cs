using System;
using System.Configuration;
using System.Windows.Forms;
using DAL.Masterdaten;

namespace GalleLin
{
	/// <summary>
	/// Start: opens the database from the setting "Datenbank", finds the user (args[0] or the
	/// login name) and runs the main window.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			DBAL.Database db = new DBAL.Database(ConfigurationManager.AppSettings["Datenbank"]);
			MasterDaten md = new MasterDaten(db);
			string Benutzername = args.Length > 0 ? args[0] : Environment.UserName;
			BenutzerItemView biv = md.Benutzer(Benutzername);
			if (biv == null)
			{
				MessageBox.Show("Der Benutzer " + Benutzername + " ist nicht bekannt.", "GalleLin", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			Application.Run(new MainWindow(db, md, biv));
		}
	}
}
