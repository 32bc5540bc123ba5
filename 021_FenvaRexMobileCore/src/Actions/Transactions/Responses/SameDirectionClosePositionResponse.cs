/*
 * A close-position response that also records the related trade order and the direction of the
 * position. Both properties are settable and start as null and default(Direction).
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Responses {
    public class SameDirectionClosePositionResponse : ClosePositionResponse {
        public ITradeOrder TradeOrder { get; set; }

        public Direction PositionDirection { get; set; }
    }
}
