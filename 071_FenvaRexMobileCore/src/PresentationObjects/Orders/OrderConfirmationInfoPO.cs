using FenvaRex.Mobile.Core.PresentationObjects.Base;

namespace FenvaRex.Mobile.Core.PresentationObjects.Orders
{
    /// <summary>The placed order, under the confirmation's title.</summary>
    public class OrderConfirmationInfoPO : TransactionResultDetailsInfoPOBase<IOrderPO>
    {
        public OrderConfirmationInfoPO(string title, IOrderPO transactionDetails) : base(title, transactionDetails)
        {
        }
    }
}
