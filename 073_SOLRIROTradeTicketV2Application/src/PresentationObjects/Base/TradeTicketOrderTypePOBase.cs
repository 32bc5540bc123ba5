/*
 * Abstract base for the order-type presentation objects on the trade ticket. It holds selection,
 * edit state, quantity and validation errors, and each setter raises a property-changed
 * notification only when the value really changes. Subclasses supply the transaction type, the
 * trade-cost and can-place rules, and the order placement itself. Hooks with defaults cover
 * quantity errors, reset after cancelling from a chart, and error handling.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FluentValidation.Results;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Base
{
    public abstract class TradeTicketOrderTypePOBase : POBase, ITradeTicketOrderTypePOBase
    {
        private Guid _orderTransactionId;
        private bool _editEnabled;
        private bool _selected;
        private IList<ValidationFailure> _validationErrors;
        private decimal? _quantity;

        /// <summary>
        /// The setter is protected, so only subclasses can assign a new transaction id.
        /// </summary>
        public Guid OrderTransactionId
        {
            get { return _orderTransactionId; }
            protected set
            {
                if (_orderTransactionId == value) return;
                _orderTransactionId = value;
                RaisePropertyChanged(() => OrderTransactionId);
            }
        }

        public bool EditEnabled
        {
            get { return _editEnabled; }
            set
            {
                if (_editEnabled == value) return;
                _editEnabled = value;
                RaisePropertyChanged(() => EditEnabled);
            }
        }

        public string Title { get; }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected == value) return;
                _selected = value;
                RaisePropertyChanged(() => Selected);
            }
        }

        public IList<ValidationFailure> ValidationErrors
        {
            get => _validationErrors;
            set
            {
                // For a List<ValidationFailure>, Equals compares references, so assigning a new
                // list with the same contents still raises the notification.
                if (Equals(_validationErrors, value)) return;
                _validationErrors = value;
                RaisePropertyChanged(() => ValidationErrors);
            }
        }

        public virtual string QuantityError => string.Empty;

        public abstract TransactionTypeV2 TransactionType { get; }

        public abstract bool ShouldShowTradeCost(MarketStatusSummary marketStatusSummary, Direction direction);

        public abstract TransactionTypeWithDirectionV2 GetTransactionTypeWithDirection(Direction direction);

        /// <summary>
        /// Comparing nullable decimals means setting null while the value is already null does
        /// nothing, and null versus 0 counts as a change.
        /// </summary>
        public virtual decimal? Quantity
        {
            get => _quantity;
            set
            {
                if (_quantity == value) return;
                _quantity = value;
                RaisePropertyChanged(() => Quantity);
            }
        }

        protected TradeTicketOrderTypePOBase(string title, bool selected)
        {
            Title = title;
            // Assigned through the property, so a notification is raised only when selected is
            // true, since the field starts out false.
            Selected = selected;
            // Starts as an empty list, so the errors are never null right after construction.
            ValidationErrors = new List<ValidationFailure>();
        }

        public virtual void ResetDataAfterCancellingFromChart(){}

        public abstract Task<IPlaceOrderV2ExecutionResult> PlaceOrder(IMarket market, Direction direction);

        public abstract bool CanPlaceOrder(MarketStatusSummary marketStatusSummary, Direction direction);
        
        public virtual ITradeErrorPO HandleErrorResponse(IPlaceOrderV2ExecutionResult result)
        {
            // The default ignores the result and returns a generic localized error with no title;
            // subclasses override it to report specific failures.
            return new TradeErrorPO(null, LocalizationProvider["ErrorDuringProcessingRequest"]);
        }
    }
}
