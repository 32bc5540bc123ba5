/*
 * Extends the close-position response for a close involving both directions. It holds one
 * ITradeOrder for the sell side and one for the buy side in private fields. Both properties
 * declare only a setter, so callers can assign them but not read them back through this type.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Responses
{
    public class MultiDirectionClosePositionResponse : ClosePositionResponse
    {
        private ITradeOrder _sellTradeOrder;
        private ITradeOrder _buyTradeOrder;

        public ITradeOrder SellTradeOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public ITradeOrder BuyTradeOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiDirectionClosePositionResponse()
        {
        }
    }
}
