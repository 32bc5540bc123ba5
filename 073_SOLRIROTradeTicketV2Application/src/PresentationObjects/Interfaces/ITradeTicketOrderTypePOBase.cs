/*
 * Defines the contract shared by order-type presentation objects on the trade ticket. Each is a
 * bindable, text-aware collection item that holds a transaction id, a transaction type, a settable
 * quantity and validation failures, and can place an order on a market in a direction.
 * HandleErrorResponse turns a failed placement result into a trade error object.
 */
#region

using System;
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Models;
using FluentValidation.Results;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces
{
    public interface ITradeTicketOrderTypePOBase : ICollectionItem, IBindableBase, ITextSourceHolder
    {
        Guid OrderTransactionId { get; }
        bool EditEnabled { get; set; }
        TransactionTypeV2 TransactionType { get; }
        IList<ValidationFailure> ValidationErrors { get; set; }
        decimal? Quantity { get; set; }
        TransactionTypeWithDirectionV2 GetTransactionTypeWithDirection(Direction direction);

        System.Threading.Tasks.Task<IPlaceOrderV2ExecutionResult> PlaceOrder(IMarket market,
            Direction direction);

        /// <summary>
        /// Like ShouldShowTradeCost, this is decided from the market status summary and the order
        /// direction.
        /// </summary>
        bool CanPlaceOrder(MarketStatusSummary marketStatusSummary, Direction direction);
        ITradeErrorPO HandleErrorResponse(IPlaceOrderV2ExecutionResult result);

        /// <summary>
        /// Used to reset POs data on cancel button pressing inside chart screen
        /// </summary>
        void ResetDataAfterCancellingFromChart();

        bool ShouldShowTradeCost(MarketStatusSummary marketStatusSummary, Direction direction);
    }
}
