using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.Portfolio;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Factories.Interfaces;
using SOLRIRO.Shared.Abstractions.UiLibrary.Extensions;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio;

public class TradeOrderSummaryPO : TransactionSummaryPOBase, ITradeOrderSummaryPO
{
    private readonly Direction? _fullyClosedDirection;
    private readonly IFormattedDecimal _originalQuantity;

    private string _tradeCreatedLocalDate;
    
    public TradeOrderSummaryPO(
        OrderInfoOrigin orderInfoOrigin,
        IPositionPO positionPO,
        ITradeOrder tradeOrderResponse,
        IMarketPO marketPO,
        IFormattedDecimal originalQuantity,
        IFormattedDecimal fullyOrPartialCloseEntryPrice,
        IFormattedDecimal nettedEntryPrice,
        Direction? fullyClosedDirection,
        bool showCreatedAtInfo,
        bool use12HoursFormat)
        : base(orderInfoOrigin, fullyOrPartialCloseEntryPrice, showCreatedAtInfo)
    {
        PositionPO = positionPO;
        TransactionPO = positionPO;
        TradeOrderResponse = tradeOrderResponse;
        MarketPO = marketPO;
        NettedEntryPrice = nettedEntryPrice;
        Use12HourFormat = use12HoursFormat;
        _fullyClosedDirection = fullyClosedDirection;
        _originalQuantity = originalQuantity;
    }

    public TradeOrderSummaryPO(
        OrderInfoOrigin orderInfoOrigin,
        IOrderPO orderPO,
        bool use12HourFormat) : base(orderInfoOrigin)
    {
        TransactionPO = orderPO;
        Use12HourFormat = use12HourFormat;
    }

    
    
    public IPositionPO PositionPO { get; }
    public ITransactionPO TransactionPO { get; }
    public IMarketPO MarketPO { get; }
    public ITradeOrder TradeOrderResponse { get; }
    public IFormattedDecimal NettedEntryPrice { get; }

    public override string MarketName => TransactionPO?.MarketName ?? MarketPO.Name;

    public override FormattedText FormattedTitle =>
        PositionPO?.FormattedTextMarketName ?? 
        MarketPO?.NameFormatted ?? 
        MarketName.ToFormattedText(LabelStyle.MarketTitle);

    public override Direction OrderDirection => TransactionPO?.OrderDirection ?? _fullyClosedDirection.Value;
    public override string DisplayOrderId => GetDisplayOrderId();

    public override bool IsCurrentPriceVisible => 
        OrderInfoOrigin.IsNoneOf(OrderInfoOrigin.DMATradeClosed, OrderInfoOrigin.DMATrade);

    public override bool IsKnockout => MarketPO?.Market?.IsKnockout ?? false;

    public override IFormattedDecimal Quantity
    {
        get
        {
            if (OrderInfoOrigin.IsOneOf(
                OrderInfoOrigin.TradeFullyClosed,
                OrderInfoOrigin.TradePartiallyClosed,
                OrderInfoOrigin.TradeFullyClosedWithNewOpened,
                OrderInfoOrigin.DMATradeClosed))
            {
                return _originalQuantity;
            }

            return TransactionPO.Quantity;
        }
    }

    public override string TradeCreatedLocalDate
    {
        get
        {
            if (!ShowCreatedAtInfo)
            {
                return _tradeCreatedLocalDate;
            }

            if (string.IsNullOrEmpty(_tradeCreatedLocalDate))
            {
                var createdAt = PositionPO?.CreatedAt ?? DateTimeProvider.Now;
                _tradeCreatedLocalDate = createdAt.ToLocalTime().ToGeneralShortDate(Use12HourFormat);
            }

            return _tradeCreatedLocalDate;
        }
    }

    
    private bool Use12HourFormat { get; }
    
    protected override FormattedText GetCurrentPriceFormatted(MarketPrice marketPrice)
    {
        if (TransactionPO is IOrderPO orderPo)
        {
            return orderPo.Order.GetCurrentPrice(marketPrice).GetFormattedTextWithSuperscript(
                LabelStyle.PositionRowCurrentPrice, marketStatusSummary: marketPrice.MarketStatusSummary);
        }

        return PositionPO.Position.GetCurrentPrice(marketPrice).GetFormattedTextWithSuperscript(
            LabelStyle.PositionRowCurrentPrice, marketStatusSummary: marketPrice.MarketStatusSummary);
    }

    protected override bool TryGetPrice(out IFormattedDecimal price)
    {
        if (PositionPO != null)
        {
            price = PositionPO.OpenPrice;
            return true;
        }

        if (TransactionPO is IOrderPO orderPo)
        {
            price = orderPo.TriggerPrice;
            return true;
        }

        price = null;
        return false;
    }

    private string GetDisplayOrderId()
    {
        if (!string.IsNullOrEmpty(TransactionPO?.DisplayOrderId))
        {
            return TransactionPO.DisplayOrderId;
        }

        var orderDetails = TradeOrderResponse?.Orders?.FirstOrDefault();
        if (orderDetails is IDMAOrderDetails dmaOrderDetails)
        {
            return dmaOrderDetails.ClientOrderId;
        }
        
        return orderDetails?.OrderId.ToString() ?? TradeOrderResponse?.OrderId.ToString() ?? string.Empty;
    }
}
