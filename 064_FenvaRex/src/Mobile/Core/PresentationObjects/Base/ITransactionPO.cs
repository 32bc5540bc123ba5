/*
 * Declares the read-only contract for an order-like presentation object: a numeric and a display
 * identifier, order type, direction, quantity, limit and stop orders, a label and creation time,
 * plus members inherited from four market, status, option and detail interfaces. Its only method,
 * UpdateItem, takes a second instance of this same contract and a flag that defaults to true.
 */
using System;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    public interface ITransactionPO : IMarketProperties, IMarketStatusHolder, ITransactionOptionsFormatted, ITransactionDetailsHolder
    {
        long OrderId { get; }

        string DisplayOrderId { get; }

        SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderV2Type OrderType { get; }

        Direction OrderDirection { get; }

        IFormattedDecimal Quantity { get; }

        IOrder Limit { get; }

        IOrder Stop { get; }

        string OrderTypeLabel { get; }

        DateTime CreatedAt { get; }

        void UpdateItem(ITransactionPO newItem, bool tryResubscribe = true);
    }
}
