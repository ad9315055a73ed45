/*
 * Lists the records that failed an import of one item type, lets the user edit and re-import them,
 * and saves their original lines to a file. The constructor renders each exception in
 * Import.ImportExceptions for that type that carries an import line as a rich-text row headed by
 * "Zeile" and a zero-padded line number. Moving the caret shows the column after that prefix and
 * the matching error description in the status bar. Re-import strips the prefixes, runs the import
 * and renders the list again.
 */
namespace DAL.ImportExport.Forms
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Text;

	public class ImportLinesDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusBar StatusBar;
		private System.Windows.Forms.StatusBarPanel Fehlerbeschreibung;
		private System.Windows.Forms.StatusBarPanel Spalte;
		public System.Windows.Forms.RichTextBox TextBox;
		private System.Windows.Forms.Panel Panel;
		private System.Windows.Forms.Button ButtonImport;
		private System.Windows.Forms.Button Save;

		private ImportExportItemTyp ItemTyp;
		private Import _Import = null;

		public ImportLinesDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Types without a case here leave the caption ending in "Fehler beim Import von " with
		/// nothing appended. Both fields are stored before UpdateTextBox, which reads them.
		/// </summary>
		public ImportLinesDialog(Import _Import, ImportExportItemTyp ItemTyp):this()
		{
			this.Text = "Fehler beim Import von ";
			switch (ItemTyp)
			{
				case ImportExportItemTyp.Aktivitaet: this.Text += "Aktivitäten"; break;
				case ImportExportItemTyp.Artikel: this.Text += "Artikel"; break;
				case ImportExportItemTyp.Artikelzusatzdaten	: this.Text += "Artikelzusatzdaten"; break;
				case ImportExportItemTyp.Einkaufskonditionen: this.Text += "Einkaufskonditionen"; break;
				case ImportExportItemTyp.Einstandspreise: this.Text += "Einkaufspreisen"; break;
				case ImportExportItemTyp.Konstantenliste: this.Text += "Konstanten"; break;
				case ImportExportItemTyp.Adressliste: this.Text += "Adressen"; break;
				case ImportExportItemTyp.Kundenzusatzdaten: this.Text += "Kundendaten"; break;
				case ImportExportItemTyp.Kundeninfo: this.Text += "Kundeninformationen"; break;
				case ImportExportItemTyp.Lieferantenzusatzdaten: this.Text += "Lieferantendaten"; break;
				case ImportExportItemTyp.Preise: this.Text += "Preislisten"; break;
				case ImportExportItemTyp.Rechnungsanschrift: this.Text += "Rechnungsanschriften"; break;
				case ImportExportItemTyp.Saetze: this.Text += "Textbausteinen"; break;
				case ImportExportItemTyp.Verkaufskonditionen: this.Text += "Verkaufskonditionen"; break;
				case ImportExportItemTyp.Vertreterprovisionen: this.Text += "Vertreterprovisionen"; break;
				case ImportExportItemTyp.Artikelbatchnummer: this.Text += "Artikelbatchnummer"; break;
				case ImportExportItemTyp.Artikelstaffelpreise: this.Text += "Artikelstaffelpreise"; break;
				case ImportExportItemTyp.Artikelfremdsprache: this.Text += "Artikelfremdsprache"; break;
			}
			
			this._Import = _Import;
			this.ItemTyp = ItemTyp;
			UpdateTextBox();
		}

		private void UpdateTextBox()
		{
			// The RTF header defines a Courier font and a colour table whose entries 1, 2 and 3
			// are pale green, pale blue and pale red. The highlight codes written below index this
			// table.
			Stream Stream = new MemoryStream();
			StreamWriter _StreamWriter = new StreamWriter(Stream, System.Text.Encoding.Default); 
			_StreamWriter.Write("{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1031" 
				+ "{\\fonttbl{\\f0\\fswiss\\fcharset2 Courier}}"
				+ "{\\colortbl ;\\red204\\green255\\blue204;\\red204\\green204\\blue255;\\red255\\green204\\blue204;}");

			foreach(ImportException ImportException in (ArrayList)_Import.ImportExceptions[ItemTyp])
			{
				if (ImportException.ImportLine == null)continue;
				int StartPos  = TextBox.Text.Length;
				// Each row starts with "Zeile " and the line number padded to five digits, so 42
				// gives "Zeile 00042", eleven characters. The caret, column and re-import code all
				// rely on this prefix length.
				_StreamWriter.Write("\\fs16\\highlight3 Zeile " + ImportException.ImportLine.LineNumber.ToString("00000"));
				
				bool Swap = false;
				foreach(string Value in ImportException.ImportLine.Items)
				{
					// Alternating highlights mark field boundaries, which otherwise run together
					// with no separator. Backslashes and braces are escaped so that they show as text.
					_StreamWriter.Write((Swap ? "\\highlight1 " : "\\highlight2 ") + Value.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}"));
					Swap = !Swap;
				}
				_StreamWriter.Write("\\par\n"); 
			}

			_StreamWriter.Write("}");
			_StreamWriter.Flush();
			// The writer left the position at the end, so the stream is rewound before LoadFile
			// reads it. The writer, and with it the stream, is closed only after loading.
			Stream.Seek(0,SeekOrigin.Begin);
			TextBox.LoadFile(Stream, RichTextBoxStreamType.RichText);
			TextBox.Select(0,0);
			_StreamWriter.Close();
		}

		private void InitializeComponent()
		{
			this.StatusBar = new System.Windows.Forms.StatusBar();
			this.Fehlerbeschreibung = new System.Windows.Forms.StatusBarPanel();
			this.Spalte = new System.Windows.Forms.StatusBarPanel();
			this.TextBox = new System.Windows.Forms.RichTextBox();
			this.Panel = new System.Windows.Forms.Panel();
			this.Save = new System.Windows.Forms.Button();
			this.ButtonImport = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.Fehlerbeschreibung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Spalte)).BeginInit();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// StatusBar
			// 
			this.StatusBar.Location = new System.Drawing.Point(0, 536);
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																																									this.Fehlerbeschreibung,
																																									this.Spalte});
			this.StatusBar.ShowPanels = true;
			this.StatusBar.Size = new System.Drawing.Size(848, 24);
			this.StatusBar.TabIndex = 1;
			// 
			// Fehlerbeschreibung
			// 
			this.Fehlerbeschreibung.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.Fehlerbeschreibung.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.Fehlerbeschreibung.Text = "StatusBarPanel";
			this.Fehlerbeschreibung.Width = 682;
			// 
			// Spalte
			// 
			this.Spalte.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.Spalte.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
			this.Spalte.MinWidth = 150;
			this.Spalte.Text = "Spalte";
			this.Spalte.Width = 150;
			// 
			// TextBox
			// 
			this.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBox.Font = new System.Drawing.Font("Courier New", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TextBox.Location = new System.Drawing.Point(0, 24);
			this.TextBox.Name = "TextBox";
			this.TextBox.Size = new System.Drawing.Size(848, 512);
			this.TextBox.TabIndex = 2;
			this.TextBox.Text = "";
			this.TextBox.WordWrap = false;
			this.TextBox.SelectionChanged += new System.EventHandler(this.TextBox_SelectionChanged);
			// 
			// Panel
			// 
			this.Panel.Controls.AddRange(new System.Windows.Forms.Control[] {
																																				this.Save,
																																				this.ButtonImport});
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(848, 24);
			this.Panel.TabIndex = 3;
			// 
			// Save
			// 
			this.Save.Dock = System.Windows.Forms.DockStyle.Right;
			this.Save.Location = new System.Drawing.Point(536, 0);
			this.Save.Name = "Save";
			this.Save.Size = new System.Drawing.Size(312, 24);
			this.Save.TabIndex = 1;
			this.Save.Text = "Fehlgeschlagene Datensätze speichern...";
			this.Save.Click += new System.EventHandler(this.Save_Click);
			// 
			// ButtonImport
			// 
			this.ButtonImport.Dock = System.Windows.Forms.DockStyle.Left;
			this.ButtonImport.Name = "ButtonImport";
			this.ButtonImport.Size = new System.Drawing.Size(400, 24);
			this.ButtonImport.TabIndex = 0;
			this.ButtonImport.Text = "Daten erneut importieren";
			this.ButtonImport.Click += new System.EventHandler(this.ButtonImport_Click);
			// 
			// ImportLinesDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(848, 560);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.TextBox,
																																	this.Panel,
																																	this.StatusBar});
			this.Name = "ImportLinesDialog";
			this.Text = "ImportLinesDialog";
			((System.ComponentModel.ISupportInitialize)(this.Fehlerbeschreibung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Spalte)).EndInit();
			this.Panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		protected override bool ProcessDialogKey( Keys keyData )
		{
			// Enter pressed while the text box has focus is reported as handled, so the form's
			// dialog key handling does not act on it.
			if (keyData == Keys.Enter && this.ActiveControl == TextBox)return true;
			int Pos1 = TextBox.Text.LastIndexOf("\n", TextBox.SelectionStart, TextBox.SelectionStart);
			Pos1 = Pos1 == -1 ? 0 : Pos1 + 1;
			int Pos2 = TextBox.SelectionStart - Pos1 - "Zeile xxxxx".Length;
			// Pos2 is the caret's offset past the row prefix, computed as in
			// TextBox_SelectionChanged. While the caret is inside the prefix, the key is swallowed
			// instead of passed to the base handling.
			if (Pos2 < 0)return true;
			return base.ProcessDialogKey(keyData);
		}

		private void TextBox_SelectionChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Example: a row that begins after a newline at offset 20 starts at Pos1 21, and a
				// caret at 35 gives Pos2 35 − 21 − 11 = 3, so the panel shows "Spalte 4". Columns
				// count across all fields, since the fields have no separators.
				int Pos1 = TextBox.Text.LastIndexOf("\n", TextBox.SelectionStart, TextBox.SelectionStart);
				Pos1 = Pos1 == -1 ? 0 : Pos1 + 1;
				int Pos2 = TextBox.SelectionStart - Pos1 - "Zeile xxxxx".Length;
				Spalte.Text = Pos2  < 0 ? "" : "Spalte "  + (Pos2 + 1).ToString();
				
				// The five characters after "Zeile " are parsed. A row too short or not numeric
				// throws, and the catch clears the description. If no exception has that line
				// number, the description keeps its previous text.
				string Zeile = TextBox.Text.Substring(Pos1 + "Zeile ".Length, 5);
				int ZeileNr = int.Parse(Zeile);

				foreach(ImportException ImportException in (ArrayList)_Import.ImportExceptions[ItemTyp])
				{
					if (ImportException.ImportLine == null)continue;
					if (ImportException.ImportLine.LineNumber != ZeileNr)continue;
					Fehlerbeschreibung.Text = ImportException.Description;
					break;
				}
			}
			catch(Exception)
			{
				Fehlerbeschreibung.Text = "";
			}
		}

		private void ButtonImport_Click(object sender, System.EventArgs e)
		{
			// The re-import input is the text box content as the user edited it, not the stored
			// lines.
			StringBuilder _StringBuilder = new StringBuilder(TextBox.Text.Length);
			StringReader _Stream = new StringReader(TextBox.Text);

			string line;
			// A line with nothing after its "Zeile xxxxx" prefix holds no record and is left out.
			while ((line = _Stream.ReadLine()) != null)if (line.Length > "Zeile xxxxx".Length)_StringBuilder.Append(line.Substring("Zeile xxxxx".Length) + "\n");

			this.Cursor = Cursors.WaitCursor;
			try
			{
				// ImportItems returns a thread. The loop pumps window messages until that thread
				// ends so the dialog keeps painting. The list is then rendered again from
				// ImportExceptions as they stand after the run.
				System.Threading.Thread Thread = _Import.ImportItems(ItemTyp, _StringBuilder.ToString());
				while(Thread.IsAlive)System.Windows.Forms.Application.DoEvents();
				this.Cursor = Cursors.Default;
				UpdateTextBox();
			}
			catch(Exception Exception)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(null, Exception.Message, "Fehler beim Datenimport", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void Save_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog SaveFileDialog = new SaveFileDialog();
			SaveFileDialog.Filter = "GalleLin Import/Export Dateien (*.mls)|*.mls|Text Dateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
			SaveFileDialog.FilterIndex = 0;
			SaveFileDialog.OverwritePrompt = true;
			if (SaveFileDialog.ShowDialog(this) != DialogResult.OK)return;

			try
			{
				// Writes the stored ImportLine.Line of each failed record, not the edited text in
				// the box. An existing file is overwritten once the prompt is accepted.
				StreamWriter _StreamWriter = new StreamWriter(SaveFileDialog.FileName, false, System.Text.Encoding.Default);
				foreach(ImportException ImportException in (ArrayList)_Import.ImportExceptions[ItemTyp])
				{
					if (ImportException.ImportLine == null)continue;
					_StreamWriter.WriteLine(ImportException.ImportLine.Line);
				}
				_StreamWriter.Flush();
				_StreamWriter.Close();
			}
			catch(Exception Exception)
			{
				MessageBox.Show(this, Exception.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
