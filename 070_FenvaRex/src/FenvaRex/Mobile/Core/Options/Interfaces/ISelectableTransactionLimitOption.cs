/*
 * Contract for a selectable limit on a trade: market, direction, quantity, and a limit level that
 * can be given as price, points or profit/loss, each with its own selection flag. It also carries
 * precision settings and order identity, plus operations to validate, refresh, reset and apply a
 * new market price.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;

namespace FenvaRex.Mobile.Core.Options.Interfaces
{
    public interface ISelectableTransactionLimitOption : ISelectableTransactionOption, IStopLimitProperties, ISubscriber
    {
        /// <summary>
        /// The new modifier hides any same-named member from the base interfaces, so callers typed
        /// as this interface see these declarations with both get and set.
        /// </summary>
        new IMarket Market { get; set; }

        new Direction Direction { get; set; }

        new decimal? Quantity { get; set; }

        new decimal? PriceValue { get; set; }

        new decimal? OrderPrice { get; set; }

        new decimal? KnockoutLevel { get; set; }

        string Error { get; }

        int MarketPrecision { get; }

        int PipPointDecimalPlaces { get; }

        int PnLDecimalPlaces { get; }

        decimal? PointsValue { get; set; }

        decimal? ProfitLossValue { get; set; }

        decimal? OpenPrice { get; set; }

        decimal? UnderlyingOpenPrice { get; set; }

        decimal? KnockoutUpDownCurrentPrice { get; }

        /// <summary>
        /// The three selection flags are independent settable booleans, and nothing in this
        /// interface stops more than one of them being true.
        /// </summary>
        bool IsPriceSelected { get; set; }

        bool IsPointsSelected { get; set; }

        bool IsProfitLossSelected { get; set; }

        TransactionMode Mode { get; }

        bool ToBeRemoved { get; }

        bool ToBeCanceled { get; }

        int? OrderId { get; set; }

        bool IsFilledInProperly { get; }

        Direction ActualDirection { get; set; }

        bool Validate();

        void Refresh();

        void ResetInitialValues();

        void UpdateMarketPrice(FenvaRex.Domain.Values.MarketPrice marketPrice);
    }
}
