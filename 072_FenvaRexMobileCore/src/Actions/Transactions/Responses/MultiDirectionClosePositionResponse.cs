/*
 * Close result carrying two trade orders, one for the sell side and one for the buy side. Both are
 * settable.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Responses
{
    public class MultiDirectionClosePositionResponse: ClosePositionResponse
    {
        public ITradeOrder SellTradeOrder { get; set; }
        public ITradeOrder BuyTradeOrder { get; set; }
    }
}
