/*
 * A fixed-size dialog that offers the installed printers and stores the choice as the company's
 * "Drucker" setting in LokaleEinstellungen. That setting is the value ControlPrint.Druckdokument
 * reads. The current choice is preselected, and OK writes the choice and closes with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DAL.Common.Forms
{
    /// <summary>
    /// Picks one of the installed printers for a company and keeps it on this workstation.
    /// </summary>
    public class PrinterSelectDialog : Form
    {
        private readonly string Firmenbezeichnung;
        public ComboBox ComboBoxDrucker = new ComboBox();
        public Button ButtonOK = new Button();

        public PrinterSelectDialog(string Firmenbezeichnung)
        {
            this.Firmenbezeichnung = Firmenbezeichnung;
            Text = "Drucker für " + Firmenbezeichnung;
            ClientSize = new Size(360, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ComboBoxDrucker.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxDrucker.SetBounds(8, 8, 344, 24);
            foreach (string Drucker in PrinterSettings.InstalledPrinters)
                ComboBoxDrucker.Items.Add(Drucker);
            // An empty or no longer installed stored name leaves nothing selected.
            ComboBoxDrucker.SelectedItem = LokaleEinstellungen.Lesen(Firmenbezeichnung, "Drucker");
            ButtonOK.Text = "OK";
            ButtonOK.SetBounds(272, 40, 80, 24);
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(ComboBoxDrucker);
            Controls.Add(ButtonOK);
            AcceptButton = ButtonOK;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Without a selection nothing is written, so the earlier printer remains.
            if (ComboBoxDrucker.SelectedItem != null)
                LokaleEinstellungen.Schreiben(Firmenbezeichnung, "Drucker", (string)ComboBoxDrucker.SelectedItem);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
