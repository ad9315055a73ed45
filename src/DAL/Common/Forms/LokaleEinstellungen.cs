/*
 * Reads and writes string settings per company in one XML file. The file holds a root element with
 * one Firma element per company, and each setting is an attribute of that element. Every call
 * loads the file anew and Schreiben saves at once, so no values are cached between calls and each
 * write replaces the whole file.
 */
using System;
using System.IO;
using System.Xml;

namespace DAL.Common.Forms
{
    /// <summary>
    /// Settings of this workstation, per company name (printer, import folder), kept in one
    /// small XML file under the user's application data.
    /// </summary>
    public class LokaleEinstellungen
    {
        private static string Datei
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GalleLin"), "LokaleEinstellungen.xml"); }
        }

        private static XmlDocument Laden()
        {
            XmlDocument doc = new XmlDocument();
            // A missing file yields just an empty root, so Lesen returns "" and Schreiben starts a
            // new file.
            if (File.Exists(Datei)) doc.Load(Datei);
            else doc.AppendChild(doc.CreateElement("LokaleEinstellungen"));
            return doc;
        }

        /// <summary>
        /// The company's value; "" when none is kept.
        /// </summary>
        public static string Lesen(string Firma, string Name)
        {
            foreach (XmlElement e in Laden().DocumentElement.ChildNodes)
                if (e.GetAttribute("Name") == Firma) return e.GetAttribute(Name);
            return "";
        }

        public static void Schreiben(string Firma, string Name, string Wert)
        {
            XmlDocument doc = Laden();
            XmlElement firma = null;
            foreach (XmlElement e in doc.DocumentElement.ChildNodes)
                if (e.GetAttribute("Name") == Firma) firma = e;
            if (firma == null)
            {
                firma = doc.CreateElement("Firma");
                firma.SetAttribute("Name", Firma);
                doc.DocumentElement.AppendChild(firma);
            }
            firma.SetAttribute(Name, Wert);
            // Creates the folder on first save, since doc.Save needs it to exist.
            Directory.CreateDirectory(Path.GetDirectoryName(Datei));
            doc.Save(Datei);
        }
    }
}
