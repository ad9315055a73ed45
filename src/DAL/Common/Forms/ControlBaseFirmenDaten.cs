using DAL.Firmendaten;

namespace DAL.Common.Forms
{
    /// <summary>
    /// A module that works on one company's data.
    /// </summary>
    public class ControlBaseFirmenDaten : ControlBase
    {
        protected FirmenDaten _FirmenDaten;

        public ControlBaseFirmenDaten(FirmenDaten fd)
        {
            _FirmenDaten = fd;
        }
    }
}
