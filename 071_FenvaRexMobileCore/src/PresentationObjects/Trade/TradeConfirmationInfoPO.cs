using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Trade
{
    /// <summary>The placed trade's position, under the confirmation's title.</summary>
    public class TradeConfirmationInfoPO : TransactionResultDetailsInfoPOBase<IPositionPO>
    {
        public TradeConfirmationInfoPO(string title, IPositionPO transactionDetails) : base(title, transactionDetails)
        {
        }
    }
}
