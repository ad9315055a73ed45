using DAL.Kontakt;

namespace DAL.Auftrag.Forms
{
    public class AngebotAuftragserstellungControl : AuftragserstellungControl
    {
        #region constructors & destructor
        /// <summary>
        /// Designer-only constructor: no company data, so InitViewLists must not load.
        /// </summary>
        public AngebotAuftragserstellungControl() : base(null)
        {
            InitializeComponent();
        }
        public AngebotAuftragserstellungControl(DAL.Firmendaten.FirmenDaten fd) : base(fd)
        {
            InitializeComponent();
        }
        #endregion

        #region methods
        public override void InitViewLists()
        {// designer setzt das aktiv auf false! Daher für DesignMode abfangen
            // The designer runs this with the data layer unavailable, so in design mode the method
            // returns before touching _FirmenDaten or the base lists.
            if (DesignMode)
                return;
            // KeineAdresse lists the quotes of every customer; false leaves out the archived ones.
            Kopfzeilen = _FirmenDaten.AngebotViewList(KontakteItemView.KeineAdresse, false);
            base.InitViewLists();
        }
        private void InitializeComponent()
        {

        }
        protected override Kopfzeile GetKopfzeile(KopfzeileItemView kziv)
        {
            AngebotKopfzeile kz = new DAL.Auftrag.Forms.AngebotKopfzeile(_FirmenDaten, false);
            kz.Refresh(kziv, _FirmenDaten.Konstanten);
            return kz;
        }
        #endregion
    }
}
