/*
 * Read-only view of one closed or historical order for a bindable portfolio list. It exposes the
 * order's identity, type and status, its quantities and prices as formatted decimals, and its DMA
 * and corporate action details. UpdateItem is the only member that takes input.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces
{
    public interface IClosedOrderPO : IPOBase, IBindableBase, ITextSourceHolder
    {
        /// <summary>
        /// Held as a string, unlike the long OrderId on IClosedPositionPO, so code that handles
        /// both must convert.
        /// </summary>
        string OrderId { get; }

        string MarketName { get; }

        FormattedText FormattedTextMarketName { get; }

        AccountType UnderlyingAccountType { get; }

        OrderApplicability Applicability { get; }

        OrderStatus Status { get; }

        OrderV2Type OrderType { get; }

        Direction Direction { get; }

        DateTime? CreatedDateTimeUtc { get; }

        IFormattedDecimal OriginalQuantity { get; }

        IFormattedDecimal FillLevel { get; }

        IFormattedDecimal Price { get; }

        string OrderTypeLabel { get; }

        bool IsDMAOrder { get; }

        /// <summary>
        /// Read together with IsDMAOrder, which says whether this status applies.
        /// </summary>
        DMAOrderStatus DMAOrderStatus { get; }

        decimal? KnockoutLevel { get; }

        string OrderV2StatusName { get; }

        /// <summary>
        /// A raw nullable value, separate from the formatted OriginalQuantity.
        /// </summary>
        decimal? Quantity { get; }

        string CorporateActionType { get; }

        /// <summary>
        /// Lets views test for a corporate action type without checking the string.
        /// </summary>
        bool HasCorporateActionType { get; }

        /// <summary>
        /// Receives another item of the same type as the source of new values for this one.
        /// </summary>
        void UpdateItem(IClosedOrderPO newItem);
    }
}
