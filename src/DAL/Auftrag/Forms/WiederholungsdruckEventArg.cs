using System;
using DAL.Konfiguration;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Hands the Belegart of a Wiederholungsdruck entry to the module.
    /// </summary>
    public class WiederholungsdruckEventArg : EventArgs
    {
        public readonly Belegart Belegart;

        public WiederholungsdruckEventArg(Belegart Belegart)
        {
            this.Belegart = Belegart;
        }
    }
}
