/*
 * A fixed-size dialog that edits two workstation settings of one company: printer and import
 * folder. They are stored through LokaleEinstellungen. The constructor reads both current values
 * to prefill the controls. ButtonOK_Click writes them back and closes with DialogResult.OK. The
 * values are keyed by the company's Bezeichnung, so companies with the same Bezeichnung share
 * them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DAL.Firmendaten;

namespace DAL.Common.Forms
{
    /// <summary>
    /// Edits the company's local settings: printer and import folder.
    /// </summary>
    public class LocalSettingsDialog : Form
    {
        private readonly string Firmenbezeichnung;
        public ComboBox ComboBoxDrucker = new ComboBox();
        public TextBox TextBoxImportordner = new TextBox();
        public Button ButtonOK = new Button();

        public LocalSettingsDialog(FirmenDaten fd)
        {
            Firmenbezeichnung = fd.Bezeichnung;
            Text = "Lokale Einstellungen " + Firmenbezeichnung;
            ClientSize = new Size(460, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Label l1 = new Label();
            l1.Text = "Drucker";
            l1.SetBounds(8, 8, 100, 24);
            ComboBoxDrucker.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxDrucker.SetBounds(108, 8, 344, 24);
            foreach (string Drucker in PrinterSettings.InstalledPrinters)
                ComboBoxDrucker.Items.Add(Drucker);
            // A stored name that is empty or not among the installed printers selects nothing.
            ComboBoxDrucker.SelectedItem = LokaleEinstellungen.Lesen(Firmenbezeichnung, "Drucker");
            Label l2 = new Label();
            l2.Text = "Importordner";
            l2.SetBounds(8, 38, 100, 24);
            TextBoxImportordner.SetBounds(108, 38, 344, 24);
            TextBoxImportordner.Text = LokaleEinstellungen.Lesen(Firmenbezeichnung, "Importordner");
            ButtonOK.Text = "OK";
            ButtonOK.SetBounds(372, 70, 80, 24);
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
            Controls.AddRange(new Control[] { l1, ComboBoxDrucker, l2, TextBoxImportordner, ButtonOK });
            // Enter fires ButtonOK_Click, saving both values.
            AcceptButton = ButtonOK;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Without a selection the stored printer stays as it was; the folder is always
            // written, even when empty.
            if (ComboBoxDrucker.SelectedItem != null)
                LokaleEinstellungen.Schreiben(Firmenbezeichnung, "Drucker", (string)ComboBoxDrucker.SelectedItem);
            LokaleEinstellungen.Schreiben(Firmenbezeichnung, "Importordner", TextBoxImportordner.Text);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
