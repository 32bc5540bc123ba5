/*
 * Collects every formatted value the trade order confirmation message displays: transaction type,
 * direction, quantity, market name, stop loss, take profit, price, trailing distance and knockout
 * level. Two flags tell whether the market is knockout or FX. All values are fixed at
 * construction. Only OnResult can be assigned later, so the confirmation can report the user's
 * answer back to whoever opened it.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class TradeOrderConfirmationMessagePrepareParams : ITradeOrderConfirmationMessagePrepareParams
    {
        public TradeOrderConfirmationMessagePrepareParams(
            TransactionGeneralType transactionGeneralType, 
            Direction direction, 
            IFormattedDecimal quantity, 
            FormattedText marketName, 
            IFormattedDecimal stopLostValue, 
            IFormattedDecimal takeProfitValue, 
            IFormattedDecimal price, 
            IFormattedDecimal trailingDistance,
            IFormattedDecimal selectedKnockoutLevel,
            bool isKnockout,
            bool isFxMarket)
        {
            TransactionGeneralType = transactionGeneralType;
            Price = price;
            TrailingDistance = trailingDistance;
            IsFxMarket = isFxMarket;
            IsKnockout = isKnockout;
            Direction = direction;
            Quantity = quantity;
            MarketName = marketName;
            // The constructor parameter is spelled stopLostValue, but it is stored as
            // StopLossValue.
            StopLossValue = stopLostValue;
            TakeProfitValue = takeProfitValue;
            SelectedKnockoutLevel = selectedKnockoutLevel;
        }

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
        /// <summary>
        /// Null until the caller assigns it; the handler receives a
        /// TradeOrderConfirmationMessagePrepareResult whose bool carries the user's answer.
        /// </summary>
        public Func<ITradeOrderConfirmationMessagePrepareResult, Task> OnResult { get; set; }
    }
}
