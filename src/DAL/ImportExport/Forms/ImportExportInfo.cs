/*
 * Shows one row of an import or export run: a check box captioned by item type, a file name box, a
 * progress bar and success and failure counters. Checking the box enables the file box and the
 * progress bar. A run calls Reset with the expected record count, then Update once per record.
 * Both redraw through UpdateView, which sets the labels and the progress bar from the four
 * counters. The success count survives Reset and is cleared only by ResetSuccessNumber.
 */
namespace DAL.ImportExport.Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;

	public class ImportExportInfo : System.Windows.Forms.UserControl
	{
		protected System.Windows.Forms.CheckBox CheckBoxImportExport;
		protected System.Windows.Forms.TextBox TextBoxFile;
		protected System.Windows.Forms.Label LabelSuccess;
		protected System.Windows.Forms.ProgressBar ProgressBar;
		protected System.Windows.Forms.Label LabelFail;

		/// <summary>
		/// Counters for the current run: ItemCount is the expected total and the progress maximum,
		/// Number counts records handled so far, and SuccessNumber and FailNumber split Number by
		/// outcome.
		/// </summary>
		private int ItemCount = 0;
		private int Number = 0;
		private int SuccessNumber = 0;
		private int FailNumber = 0;

		private ImportExportItemTyp _ImportExportItemTyp = ImportExportItemTyp.Adressliste;

		public ImportExportInfo()
		{
			InitializeComponent();
			// UpdateView must run after InitializeComponent because it writes to the controls
			// created there. With every counter at zero it hides both labels and leaves the
			// progress bar empty.
			UpdateView();
		}

		private void InitializeComponent()
		{
			this.CheckBoxImportExport = new System.Windows.Forms.CheckBox();
			this.TextBoxFile = new System.Windows.Forms.TextBox();
			this.LabelSuccess = new System.Windows.Forms.Label();
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.LabelFail = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CheckBoxImportExport
			// 
			this.CheckBoxImportExport.Name = "CheckBoxImportExport";
			this.CheckBoxImportExport.Size = new System.Drawing.Size(168, 24);
			this.CheckBoxImportExport.TabIndex = 83;
			this.CheckBoxImportExport.CheckedChanged += new System.EventHandler(this.CheckBoxImportExport_CheckedChanged);
			// 
			// TextBoxFile
			// 
			this.TextBoxFile.Enabled = false;
			this.TextBoxFile.Location = new System.Drawing.Point(176, 0);
			this.TextBoxFile.Name = "TextBoxFile";
			this.TextBoxFile.Size = new System.Drawing.Size(264, 22);
			this.TextBoxFile.TabIndex = 84;
			this.TextBoxFile.Text = "";
			// 
			// LabelSuccess
			// 
			this.LabelSuccess.Location = new System.Drawing.Point(704, 0);
			this.LabelSuccess.Name = "LabelSuccess";
			this.LabelSuccess.Size = new System.Drawing.Size(48, 24);
			this.LabelSuccess.TabIndex = 87;
			this.LabelSuccess.Text = "0";
			this.LabelSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ProgressBar
			// 
			this.ProgressBar.Location = new System.Drawing.Point(472, 4);
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(208, 16);
			this.ProgressBar.TabIndex = 85;
			// 
			// LabelFail
			// 
			this.LabelFail.ForeColor = System.Drawing.Color.Red;
			this.LabelFail.Location = new System.Drawing.Point(752, 0);
			this.LabelFail.Name = "LabelFail";
			this.LabelFail.Size = new System.Drawing.Size(48, 24);
			this.LabelFail.TabIndex = 86;
			this.LabelFail.Text = "0";
			this.LabelFail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ImportExportInfo
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.LabelSuccess,
																																	this.ProgressBar,
																																	this.LabelFail,
																																	this.CheckBoxImportExport,
																																	this.TextBoxFile});
			this.Name = "ImportExportInfo";
			this.Size = new System.Drawing.Size(800, 24);
			this.ResumeLayout(false);

		}

		private void CheckBoxImportExport_CheckedChanged(object sender, System.EventArgs e)
		{
			// The file box starts disabled in InitializeComponent, so it can be edited only while
			// the box is checked.
			TextBoxFile.Enabled = CheckBoxImportExport.Checked;
			ProgressBar.Enabled = CheckBoxImportExport.Checked;
		}

		public ImportExportItemTyp ItemTyp
		{
			get {return _ImportExportItemTyp;}
			set 
			{
				// The caption follows the type; an unlisted type gets a placeholder caption and
				// the check box is disabled so it cannot be selected, until a listed type is set.
				_ImportExportItemTyp = value;
				CheckBoxImportExport.Enabled = true;
				switch (_ImportExportItemTyp)
				{
					case ImportExportItemTyp.Artikel:							CheckBoxImportExport.Text = "Artikel"; break;
					case ImportExportItemTyp.Internetartikel:					CheckBoxImportExport.Text = "Internetartikel"; break;
					case ImportExportItemTyp.Artikelzusatzdaten:				CheckBoxImportExport.Text = "Artikelzusatzdaten"; break;
					case ImportExportItemTyp.Einkaufskonditionen:				CheckBoxImportExport.Text = "Einkaufskonditionen"; break;
					case ImportExportItemTyp.Einstandspreise:					CheckBoxImportExport.Text = "Einkaufspreise"; break;
					case ImportExportItemTyp.Konstantenliste:					CheckBoxImportExport.Text = "Konstanten"; break;
					case ImportExportItemTyp.Adressliste:						CheckBoxImportExport.Text = "Adressen"; break;
					case ImportExportItemTyp.Kundenzusatzdaten:					CheckBoxImportExport.Text = "Kundenzusatzdaten"; break;
					case ImportExportItemTyp.Lieferantenzusatzdaten:			CheckBoxImportExport.Text = "Lieferantenzusatzdaten"; break;
					case ImportExportItemTyp.Preise:							CheckBoxImportExport.Text = "Preislisten"; break;
					case ImportExportItemTyp.Saetze:							CheckBoxImportExport.Text = "Textbausteine"; break;
					case ImportExportItemTyp.Vertreterprovisionen:				CheckBoxImportExport.Text = "Vertreterprovisionen"; break;
					case ImportExportItemTyp.Verkaufskonditionen:				CheckBoxImportExport.Text = "Verkaufskonditionen"; break;
					case ImportExportItemTyp.Rechnungsanschrift:				CheckBoxImportExport.Text = "Rechnungsanschrift"; break;
					case ImportExportItemTyp.Kundeninfo:						CheckBoxImportExport.Text = "Kundeninfo"; break;
					case ImportExportItemTyp.Aktivitaet:						CheckBoxImportExport.Text = "Aktivitäten"; break;
					case ImportExportItemTyp.Artikelbatchnummer:				CheckBoxImportExport.Text = "Artikelbatchnummer"; break;																		 
					case ImportExportItemTyp.Artikelstaffelpreise:				CheckBoxImportExport.Text = "Artikelstaffelpreise"; break;
					case ImportExportItemTyp.Artikelfremdsprache:				CheckBoxImportExport.Text = "Artikelfremdsprache"; break;
					default: 												   
						CheckBoxImportExport.Text = "XXXXXX"; 
						CheckBoxImportExport.Enabled = false;
						break;
				}
			}
		}

		/// <summary>
		/// Setzt die erfolgreichen Importe zurück auf 0
		/// </summary>
		public void ResetSuccessNumber()
		{
			// Reset leaves this count alone, so successes add up over several runs until this is
			// called.
			SuccessNumber = 0;
		}

		/// <summary>
		/// Datendatei
		/// </summary>
		public string File
		{
			get{return TextBoxFile.Text;}
			set{TextBoxFile.Text=value;}
		}

		/// <summary>
		/// Checkbox status
		/// </summary>
		public bool Checked
		{
			get{return CheckBoxImportExport.Checked;}
			set{CheckBoxImportExport.Checked=value;}
		}

		/// <summary>
		/// Ladevorgang starten
		/// </summary>
		/// <param name="ItemCount">Anzahl der Datensätze</param>
		public void Reset(int ItemCount)
		{
			this.ItemCount = ItemCount;
			Number = 0;
			FailNumber = 0;
			UpdateView();
		}

		/// <summary>
		/// Datensatz importiert
		/// </summary>
		/// <param name="Success">erfolgreich</param>
		public void Update(bool Success)
		{
			// Number grows on every call, even past ItemCount, so UpdateView has to keep the
			// progress value within the maximum.
			Number ++;
			if (Success) SuccessNumber ++; else FailNumber ++;
			UpdateView();
		}
		
		/// <summary>
		/// Anzeige akltualisieren
		/// </summary>
		private void UpdateView()
		{
			LabelSuccess.Text = SuccessNumber.ToString();
			LabelFail.Text = FailNumber.ToString();
			// The failure count shows only once a failure has been counted. The success count
			// shows only while the run total is nonzero.
			LabelFail.Visible = FailNumber != 0;
			LabelSuccess.Visible = ItemCount != 0; 

			ProgressBar.Maximum = ItemCount;
			// Example: after Reset(3) and four Update calls, Number is 4, so Value is held at
			// Maximum 3. After Reset(0), Maximum and Value are both 0.
			ProgressBar.Value = Number <= ItemCount ? Number : ProgressBar.Maximum;

			// Refresh repaints each control at once instead of waiting for the next paint message.
			LabelSuccess.Refresh();
			LabelFail.Refresh();
			ProgressBar.Refresh();       
		}
	}
}
