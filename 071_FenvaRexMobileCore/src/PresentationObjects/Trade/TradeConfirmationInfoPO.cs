/*
 * Confirmation info for a trade result. It pairs a title with a position presentation object and
 * passes both straight to the shared result base.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Trade
{
    public class TradeConfirmationInfoPO : TransactionResultDetailsInfoPOBase<IPositionPO>
    {
        public TradeConfirmationInfoPO(string title, IPositionPO transactionDetails) : base(title, transactionDetails)
        {
        }
    }
}
