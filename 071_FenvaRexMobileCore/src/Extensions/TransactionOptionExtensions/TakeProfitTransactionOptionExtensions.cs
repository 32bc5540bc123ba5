/*
 * Decides whether a take-profit request is needed. The option must exist, be selected or marked
 * for removal, and have either a price or an existing order id; an unselected option still
 * qualifies when ToBeRemoved is set.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.TransactionOptionExtensions
{
    public static class TakeProfitTransactionOptionExtensions
    {
        public static bool ShouldCreateTakeProfitRequest(this ITakeProfitSelectableTransactionOption takeProfitProperties)
        {
            if (takeProfitProperties is null)
            {
                return false;
            }

            if (!takeProfitProperties.Selected && !takeProfitProperties.ToBeRemoved)
            {
                return false;
            }

            return takeProfitProperties.PriceValue is not null || takeProfitProperties.OrderId is not null;
        }
    }
}
