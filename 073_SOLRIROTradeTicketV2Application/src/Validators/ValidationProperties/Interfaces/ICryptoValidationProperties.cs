/*
 * Exposes the values a crypto trade validator reads. These are the market, an optional quantity,
 * the direction, available and estimated quantities, tradeable and estimated money values, the
 * quantity type segment, the current hint and the account currency's decimal places.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace SOLRIRO.TradeTicketV2.Application.Validators.ValidationProperties.Interfaces
{
    public interface ICryptoValidationProperties : ITradeValidationProperties
    {
        IMarket Market { get; }
        decimal? Quantity { get; }
        Direction Direction { get; }
        decimal AvailableQuantity { get; }
        decimal EstimatedQuantity { get; }
        Money TradeableValue { get; }
        Money EstimatedValue { get; }
        MarketOrderQuantityType CurrentSegment { get; }
        string CurrentHint { get; }
        int AccountCurrencyDecimalPlaces { get; }
    }
}
