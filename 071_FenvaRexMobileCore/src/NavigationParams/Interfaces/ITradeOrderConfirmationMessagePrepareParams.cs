/*
 * Declares the values shown in a trade or order confirmation message: the transaction type,
 * direction, market name and fx/knockout flags, and the formatted price, quantity, stop-loss,
 * take-profit, trailing distance and knockout level. Its result type carries a boolean answer
 * back.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface ITradeOrderConfirmationMessagePrepareParams : IResultParameter<ITradeOrderConfirmationMessagePrepareResult>
    {
        public TransactionGeneralType TransactionGeneralType { get; }
        public IFormattedDecimal Price { get; }
        public Direction Direction { get; }
        public IFormattedDecimal Quantity { get; }
        public FormattedText MarketName { get; }
        public IFormattedDecimal StopLossValue { get; }
        public IFormattedDecimal TakeProfitValue { get; }
        public IFormattedDecimal TrailingDistance { get; }
        public IFormattedDecimal SelectedKnockoutLevel { get; }
        public bool IsFxMarket { get; }
        public bool IsKnockout { get; }
    }
}
