/*
 * A PrintDocument that prints the company name, a title and the Zeilen lines. Lines that do not
 * fit carry over onto further pages, and the footer is printed at each page bottom.
 * Firmenbezeichnung, Lizenznehmer and Lizenziert are static, so every report in the process shares
 * them. OnBeginPrint resets the line index, so one report can be printed more than once.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

namespace DAL.Common.Reports
{
    /// <summary>
    /// A printed list: the company name, a title and lines; the footer names the licensee or,
    /// unlicensed, says so.
    /// </summary>
    public class MLReport : PrintDocument
    {
        public static string Firmenbezeichnung = "";
        public static string Lizenznehmer = "";
        public static bool Lizenziert = false;

        public string Titel = "";
        public ArrayList Zeilen = new ArrayList();
        /// <summary>
        /// Index of the next line to print; it carries over from one page to the next.
        /// </summary>
        private int _Zeile;

        /// <summary>
        /// The footer line.
        /// </summary>
        public static string Fusszeile
        {
            get { return Lizenziert ? "Lizenznehmer: " + Lizenznehmer : "Nicht lizenzierte Version - kein Lizenznehmer"; }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            _Zeile = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            RectangleF r = e.MarginBounds;
            // The preview draws in the default units, so only the real printer gets rescaled.
            if (!PrintController.IsPreview)
            {
                // Mono's printer surface is in points, the bounds given in hundredths of an inch.
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // Hundredths of an inch times 0.72 give points, e.g. a margin of 100 becomes 72.
                r = new RectangleF(r.X * 0.72f, r.Y * 0.72f, r.Width * 0.72f, r.Height * 0.72f);
            }
            using (Font f = new Font(FontFamily.GenericSansSerif, 10F))
            using (Font fett = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold))
            {
                float y = r.Top;
                e.Graphics.DrawString(Firmenbezeichnung, fett, Brushes.Black, r.Left, y);
                y += fett.GetHeight(e.Graphics) * 1.5f;
                e.Graphics.DrawString(Titel, fett, Brushes.Black, r.Left, y);
                y += fett.GetHeight(e.Graphics) * 1.5f;
                // Two body lines are kept free above the bottom for the footer.
                float Unten = r.Bottom - f.GetHeight(e.Graphics) * 2;
                // Lines print until none remain or y reaches Unten; a line starting just above
                // Unten still prints.
                while (_Zeile < Zeilen.Count && y < Unten)
                {
                    e.Graphics.DrawString((string)Zeilen[_Zeile++], f, Brushes.Black, r.Left, y);
                    y += f.GetHeight(e.Graphics);
                }
                e.Graphics.DrawString(Fusszeile, f, Brushes.Black, r.Left, r.Bottom - f.GetHeight(e.Graphics));
            }
            // Another page is requested while lines remain; an empty Zeilen gives one page with
            // heading and footer only.
            e.HasMorePages = _Zeile < Zeilen.Count;
        }
    }
}
