/*
 * Imports data files from the import folder kept in LokaleEinstellungen. The constructor builds
 * one ImportExportInfo row and one disabled "Fehler..." button per ItemTyp except Internetartikel,
 * both kept in hashtables keyed by ItemTyp. Start reuses one Import per folder, passes the four
 * number ranges, and runs each checked type in turn on its own thread. While a thread runs, it
 * pumps UI events until the thread ends. Import raises its count and status events on that thread,
 * and they are marshalled onto the UI thread with Invoke.
 */
namespace DAL.ImportExport.Forms
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using DAL.Common.Forms;
	using DAL.Firmendaten;

	/// <summary>
	/// Imports the chosen data files of the import folder (local settings) through Import, one
	/// ImportExportInfo row per type, within the four number ranges.
	/// </summary>
	public class ImportControl : ControlBaseFirmenDaten
	{
		public TextBox TextBoxKontaktVon=new TextBox();
		public TextBox TextBoxKontaktBis=new TextBox();
		public TextBox TextBoxArtikelVon=new TextBox();
		public TextBox TextBoxArtikelBis=new TextBox();
		public Label LabelOrdner=new Label();
		public Button ButtonStart=new Button();
		/// <summary>
		/// ItemTyp -> its row.
		/// </summary>
		public readonly Hashtable Infos=new Hashtable();
		/// <summary>
		/// ItemTyp -> the button that shows its failed lines.
		/// </summary>
		public readonly Hashtable FehlerButtons=new Hashtable();
		public Import Import=null;

		public ImportControl(FirmenDaten fd):base(fd)
		{
			HeaderText="Stammdaten importieren";
			AutoScroll=true;
			LabelOrdner.SetBounds(8,8,700,20);
			TextBox[] Bereiche=new TextBox[]{TextBoxKontaktVon,TextBoxKontaktBis,TextBoxArtikelVon,TextBoxArtikelBis};
			string[] Texte=new string[]{"Adressen von","bis","Artikel von","bis"};
			for(int i=0;i<4;i++)
			{
				Label l=new Label();
				l.Text=Texte[i];
				l.SetBounds(8+i*200,36,90,20);
				// Label and box pairs sit 200 pixels apart: for i=2 "Artikel von" lands at x 408
				// and its box at x 500.
				Bereiche[i].SetBounds(100+i*200,34,90,20);
				Controls.Add(l);
				Controls.Add(Bereiche[i]);
			}
			ButtonStart.Text="Import starten";
			ButtonStart.SetBounds(8,62,150,24);
			ButtonStart.Click+=new EventHandler(ButtonStart_Click);
			Controls.Add(LabelOrdner);
			Controls.Add(ButtonStart);
			int y=96;
			foreach(ImportExportItemTyp ItemTyp in Enum.GetValues(typeof(ImportExportItemTyp)))
			{
				// Internetartikel gets no row, so Infos has no entry for it and the start loop
				// skips it.
				if(ItemTyp==ImportExportItemTyp.Internetartikel)continue;
				ImportExportInfo Info=new ImportExportInfo();
				Info.ItemTyp=ItemTyp;
				Info.File=ItemTyp.ToString()+".mls";
				Info.Location=new Point(8,y);
				Button Fehler=new Button();
				Fehler.Text="Fehler...";
				Fehler.Enabled=false;
				Fehler.SetBounds(816,y,80,24);
				// The local copy gives each Click handler its own type; the handler reads Import
				// only when clicked, so it sees the current Import.
				ImportExportItemTyp Typ=ItemTyp;
				Fehler.Click+=delegate{new ImportLinesDialog(Import,Typ).ShowDialog(this);};
				Infos[ItemTyp]=Info;
				FehlerButtons[ItemTyp]=Fehler;
				Controls.Add(Info);
				Controls.Add(Fehler);
				// Rows stack 26 pixels apart, starting at y 96.
				y+=26;
			}
		}

		private string Ordner
		{
			get{return LokaleEinstellungen.Lesen(_FirmenDaten.Bezeichnung,"Importordner");}
		}

		public override void InitViewLists()
		{
			LabelOrdner.Text="Importordner: "+Ordner;
		}

		private static int Zahl(TextBox t,int Vorgabe)
		{
			int i;
			// An empty or non-numeric box falls back to the default, e.g. a blank Bis gives
			// int.MaxValue and so the widest range.
			return int.TryParse(t.Text,out i)?i:Vorgabe;
		}

		private void ButtonStart_Click(object sender,EventArgs e)
		{
			// One Import while the folder stays, so that the failed lines of every type remain.
			string Ordner=this.Ordner;
			// A changed folder creates a new Import, dropping earlier failed lines; handlers are
			// attached only on creation, so they are never added twice.
			if(Import==null || Import.Path!=Ordner)
			{
				Import=new Import(Ordner,_FirmenDaten);
				// Invoke runs the row update on the UI thread and waits until it is done.
				Import.ImportExportItemCount+=delegate(ImportExportItemTyp t,int n){Invoke((MethodInvoker)delegate{((ImportExportInfo)Infos[t]).Reset(n);});};
				Import.ImportExportStatus+=delegate(ImportExportItemTyp t,bool ok){Invoke((MethodInvoker)delegate{((ImportExportInfo)Infos[t]).Update(ok);});};
			}
			Import.KontaktVon=Zahl(TextBoxKontaktVon,0);
			Import.KontaktBis=Zahl(TextBoxKontaktBis,int.MaxValue);
			Import.ArtikelVon=Zahl(TextBoxArtikelVon,0);
			Import.ArtikelBis=Zahl(TextBoxArtikelBis,int.MaxValue);
			Cursor=Cursors.WaitCursor;
			foreach(ImportExportItemTyp ItemTyp in Enum.GetValues(typeof(ImportExportItemTyp)))
			{
				ImportExportInfo Info=(ImportExportInfo)Infos[ItemTyp];
				// Null for Internetartikel, which has no row.
				if(Info==null || !Info.Checked)continue;
				Info.ResetSuccessNumber();
				Import.Paths[ItemTyp]=System.IO.Path.Combine(Ordner,Info.File);
				try
				{
					// DoEvents keeps the window responsive and lets the thread's Invoke calls run;
					// a plain wait would block the UI thread those calls need.
					Thread t=Import.ImportItems(ItemTyp);
					while(t.IsAlive)Application.DoEvents();
				}
				catch(Exception ex)
				{
					// An exception thrown here shows a warning, and the loop goes on with the next
					// type.
					MessageBox.Show(ex.Message,"Fehler beim Datenimport",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
				// The button is enabled only when this type collected at least one failed line.
				ArrayList Fehler=(ArrayList)Import.ImportExceptions[ItemTyp];
				((Button)FehlerButtons[ItemTyp]).Enabled=Fehler!=null && Fehler.Count>0;
			}
			Cursor=Cursors.Default;
		}
	}
}
