/*
 * Abstract base for cash-equity order type presentation objects. It holds the entered quantity,
 * its decimal places, a simulation transaction id and a non-tradable market status, and builds an
 * order summary once at construction. It decides whether trade cost is shown and whether an order
 * can be placed from the market status and direction. A status counts if it is one of the
 * subclass's tradeable statuses, or the sell-only status when selling. Setters raise
 * property-changed notifications.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Extensions;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Base;

public abstract class TradeTicketCashEquityOrderTypePOBase : TradeTicketOrderTypePOBase, ITradeTicketCashEquityOrderTypePOBase
{
    private decimal? quantity;
    private Guid? simulationTransactionId;
    private int quantityDecimalPlaces;
    private IMarketStatusPO nonTradableMarketStatusPO;

    protected TradeTicketCashEquityOrderTypePOBase(string title,
        ICashEquityOrderSummaryV2POFactory orderSummaryPOFactory,
        bool selected = false)
        : base(title, selected)
    {
        // Checks the factory before calling Create, so a null factory is reported here and not at
        // the Create call.
        orderSummaryPOFactory.NotNull(nameof(orderSummaryPOFactory));

        OrderSummaryPO = orderSummaryPOFactory.Create();
    }

    [DecimalForceSetValue]
    public override decimal? Quantity
    {
        get => quantity;
        set
        {
            // Unlike the other setters here, there is no equality check, so every assignment
            // raises a notification, even one with the same value.
            quantity = value;

            RaisePropertyChanged(() => Quantity);
        }
    }

    public string QuantityHint => GetQuantityHint();

    public Guid? SimulationTransactionId
    {
        get => simulationTransactionId;
        set
        {
            if (Nullable.Equals(simulationTransactionId, value))
            {
                return;
            }

            simulationTransactionId = value;
            RaisePropertyChanged(() => SimulationTransactionId);
        }
    }

    public abstract MarketStatusSummary[] TradeableMarketStatuses { get; }

    public ICashEquityOrderSummaryV2PO OrderSummaryPO { get; }

    /// <summary>
    /// A new single-element array is built on each read, so only SellAllowed counts as sell-only.
    /// </summary>
    public MarketStatusSummary[] SellOnlyMarketStatuses => new[] { MarketStatusSummary.SellAllowed };

    public virtual int QuantityDecimalPlaces
    {
        get => quantityDecimalPlaces;
        set
        {
            if (quantityDecimalPlaces == value)
            {
                return;
            }

            quantityDecimalPlaces = value;
            RaisePropertyChanged(() => QuantityDecimalPlaces);
        }
    }

    public override string QuantityError
    {
        get
        {
            // Reading ValidationErrors once means the null check and GetMessage use the same
            // object.
            var validationErrors = ValidationErrors;
            return validationErrors == null
                ? null
                : validationErrors.GetMessage(nameof(Quantity));
        }
    }

    public IMarketStatusPO NonTradableMarketStatusPO
    {
        get => nonTradableMarketStatusPO;
        set
        {
            if (Equals(nonTradableMarketStatusPO, value))
            {
                return;
            }

            nonTradableMarketStatusPO = value;
            RaisePropertyChanged(() => NonTradableMarketStatusPO);
        }
    }

    public override bool ShouldShowTradeCost(MarketStatusSummary marketStatusSummary, Direction direction)
    {
        // && binds tighter than ||. A tradeable status qualifies in either direction, but
        // SellAllowed qualifies only with Direction.Sell.
        return marketStatusSummary.IsOneOf(TradeableMarketStatuses) ||
               marketStatusSummary.IsOneOf(SellOnlyMarketStatuses) && direction == Direction.Sell;
    }

    public override bool CanPlaceOrder(MarketStatusSummary marketStatusSummary, Direction direction)
    {
        // All three conditions must hold: a qualifying market, a non-null quantity and no quantity
        // error. For example, SellAllowed with Direction.Buy returns false whatever the quantity.
        if (IsTradeableMarket(marketStatusSummary, direction))
        {
            if (Quantity != null)
            {
                return string.IsNullOrEmpty(QuantityError);
            }
        }

        return false;
    }

    protected virtual string GetQuantityHint()
    {
        // The default is no hint. QuantityHint calls this method on every read, so overrides are
        // re-evaluated each time.
        return string.Empty;
    }

    private bool IsTradeableMarket(MarketStatusSummary marketStatusSummary, Direction direction)
    {
        // Applies the same rule as ShouldShowTradeCost.
        var isSellMarket = marketStatusSummary.IsOneOf(SellOnlyMarketStatuses) && direction == Direction.Sell;
        var isTradeableMarket = marketStatusSummary.IsOneOf(TradeableMarketStatuses);

        return isTradeableMarket || isSellMarket;
    }
}
