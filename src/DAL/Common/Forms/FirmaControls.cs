using DAL.Firmendaten;

namespace DAL.Common.Forms
{
    /// <summary>
    /// The modules of one company, with its data.
    /// </summary>
    public class FirmaControls : ApplicationBase.ApplicationControls
    {
        public FirmenDaten FirmenDaten;
    }
}
