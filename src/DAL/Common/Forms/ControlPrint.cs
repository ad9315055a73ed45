using System;
using System.Windows.Forms;
using DAL.Common.Reports;
using DAL.Firmendaten;

namespace DAL.Common.Forms
{
    /// <summary>
    /// A module that prints its MLReport on the company's printer or shows it in a preview.
    /// </summary>
    public abstract class ControlPrint : ControlBaseFirmenDaten
    {
        public ControlPrint(FirmenDaten fd) : base(fd)
        {
        }

        public override bool Printable
        {
            get { return true; }
        }

        /// <summary>
        /// The module's report.
        /// </summary>
        protected abstract MLReport ErstelleReport();

        /// <summary>
        /// The module's report, set to the printer kept for the company.
        /// </summary>
        public MLReport Druckdokument()
        {
            MLReport r = ErstelleReport();
            string Drucker = LokaleEinstellungen.Lesen(_FirmenDaten.Bezeichnung, "Drucker");
            if (Drucker != "") r.PrinterSettings.PrinterName = Drucker;
            return r;
        }

        public void Print(object sender, EventArgs e)
        {
            Druckdokument().Print();
        }

        public void PrintPreview(object sender, EventArgs e)
        {
            using (PrintPreviewDialog d = new PrintPreviewDialog())
            {
                d.Document = Druckdokument();
                d.ShowDialog();
            }
        }
    }
}
