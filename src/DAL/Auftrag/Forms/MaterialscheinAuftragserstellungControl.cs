/*
 * Feeds the order-creation base class with the unarchived material slips and loads the full header
 * of each checked slip, so the base class can copy it into an order and archive it.
 */
using DAL.Common;
using DAL.Kontakt;

namespace DAL.Auftrag.Forms
{
    /// <summary>
    /// Turns material slips into orders.
    /// </summary>
    public class MaterialscheinAuftragserstellungControl : AuftragserstellungControl
    {
        #region constructors & destructor
        public MaterialscheinAuftragserstellungControl(DAL.Firmendaten.FirmenDaten fd) : base(fd)
        {
            HeaderText = "Auftragserstellung aus Materialscheinen";
        }
        #endregion

        #region methods
        public override void InitViewLists()
        {
            // In the designer there is no company data, so loading is skipped.
            if (DesignMode)
                return;
            // The list must be set before base.InitViewLists, which copies it into the check list.
            Kopfzeilen = _FirmenDaten.KopfzeilenViewList(Kopfzeilenart.Materialzettel, KontakteItemView.KeineAdresse, false);
            base.InitViewLists();
        }
        protected override Kopfzeile GetKopfzeile(KopfzeileItemView kziv)
        {
            // Uses the slip's kind, so Refresh finds the row and the later save updates it rather
            // than inserting.
            Kopfzeile kz = new Kopfzeile(_FirmenDaten, Kopfzeilenart.Materialzettel, false);
            kz.Refresh(kziv, _FirmenDaten.Konstanten);
            return kz;
        }
        #endregion
    }
}
