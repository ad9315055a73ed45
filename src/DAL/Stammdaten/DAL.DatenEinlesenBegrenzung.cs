using System;

namespace DAL.Stammdaten
{
    /// <summary>
    /// Lower date limit for the lists of activities and document headers; set on every company
    /// switch.
    /// </summary>
    public class DatenEinlesenBegrenzung
    {
        public static readonly DatenEinlesenBegrenzung Datum = new DatenEinlesenBegrenzung();

        /// <summary>
        /// Only rows dated on or after this day are loaded.
        /// </summary>
        public DateTime Ab = DateTime.MinValue;
    }
}
