/*
 * Confirmation info for an order result. It passes a title and an order presentation object
 * unchanged to the shared result base.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Base;

namespace FenvaRex.Mobile.Core.PresentationObjects.Orders
{
    public class OrderConfirmationInfoPO : TransactionResultDetailsInfoPOBase<IOrderPO>
    {
        public OrderConfirmationInfoPO(string title, IOrderPO transactionDetails) : base(title, transactionDetails)
        {
        }
    }
}
