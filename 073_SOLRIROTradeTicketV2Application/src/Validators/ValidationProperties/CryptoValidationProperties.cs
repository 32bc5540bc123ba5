/*
 * Holds the inputs for validating a crypto order as one immutable object. The constructor copies
 * each argument into a get-only property without any checks, and the values never change
 * afterwards.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Validators.ValidationProperties.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Validators.ValidationProperties
{
    public class CryptoValidationProperties : ICryptoValidationProperties
    {
        public CryptoValidationProperties(IMarket market, Direction direction, decimal? quantity,
            decimal availableQuantity, decimal estimatedQuantity, Money tradeableValue, Money estimatedValue,
            MarketOrderQuantityType currentSegment, string currentHint, int accountCurrencyDecimalPlaces)
        {
            Market = market;
            Direction = direction;
            Quantity = quantity;
            AvailableQuantity = availableQuantity;
            EstimatedQuantity = estimatedQuantity;
            TradeableValue = tradeableValue;
            EstimatedValue = estimatedValue;
            CurrentSegment = currentSegment;
            CurrentHint = currentHint;
            AccountCurrencyDecimalPlaces = accountCurrencyDecimalPlaces;
        }

        public IMarket Market { get; }

        public Direction Direction { get; }

        /// <summary>
        /// Nullable and stored as given, so a missing quantity reaches the validators as null
        /// rather than zero.
        /// </summary>
        public decimal? Quantity { get; }

        public decimal AvailableQuantity { get; }

        public decimal EstimatedQuantity { get; }

        public Money TradeableValue { get; }

        public Money EstimatedValue { get; }

        public MarketOrderQuantityType CurrentSegment { get; }

        public string CurrentHint { get; }

        /// <summary>
        /// Taken as is, with no range check; negative or very large values pass straight through.
        /// </summary>
        public int AccountCurrencyDecimalPlaces { get; }
    }
}
