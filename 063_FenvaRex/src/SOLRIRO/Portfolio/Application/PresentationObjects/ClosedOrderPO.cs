/*
 * Holds one closed order's display data as a bindable presentation object and derives a localized
 * status line from its order type, status, quantities and fill level. The constructor and
 * UpdateItem both assign through private setters that skip unchanged values and raise a
 * property-change notification only when a value really changes. OrderId, OrderType,
 * CorporateActionType and FormattedTextMarketName are fixed at construction, while UpdateItem
 * copies the other values from another IClosedOrderPO. OrderV2StatusName is computed last in both
 * places, because the status helpers read OrderType, Quantity, OriginalQuantity and FillLevel from
 * this instance rather than from arguments.
 */
using System;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace SOLRIRO.Portfolio.Application.PresentationObjects
{
    /// <summary>
    /// Bindable row model for a closed order; every user-facing string it produces is looked up by
    /// key through LocalizationProvider.
    /// </summary>
    public class ClosedOrderPO : POBase, IClosedOrderPO
    {
        /// <summary>
        /// Backing fields for the notifying properties below; they are written only through those
        /// private setters, so every change goes through the equality check and notification.
        /// </summary>
        private string _marketName;
        private AccountType _underlyingAccountType;
        private OrderApplicability _applicability;
        private OrderStatus _status;
        private Direction _direction;
        private DateTime? _createdDateTimeUtc;
        private IFormattedDecimal _originalQuantity;
        private IFormattedDecimal _price;
        private string _orderTypeLabel;
        private bool _isDMAOrder;
        private DMAOrderStatus _dmaOrderStatus;
        private decimal? _knockoutLevel;
        private string _orderV2StatusName;
        private decimal? _quantity;
        private IFormattedDecimal _fillLevel;

        public ClosedOrderPO(
            string orderId,
            string marketName,
            AccountType underlyingAccountType,
            OrderApplicability applicability,
            OrderStatus status,
            OrderV2Type orderType,
            Direction direction,
            DateTime? createdDateTimeUtc,
            IFormattedDecimal originalQuantity,
            IFormattedDecimal price,
            decimal? knockoutLevel,
            decimal? quantity,
            IFormattedDecimal fillLevel,
            string corporateActionType,
            FormattedText formattedTextMarketName,
            bool isDMAOrder = false,
            DMAOrderStatus dmaOrderStatus = DMAOrderStatus.NotApplicable)
        {
            // Assignment order matters here: the label and status name near the end read
            // Direction, OrderType, Quantity, OriginalQuantity and FillLevel from the properties,
            // so those must be set first.
            OrderId = orderId;
            // Order just submitted could have null value for market name, need to get localized "Waiting" text for that case.
            MarketName = marketName ?? LocalizationProvider["Waiting"];
            UnderlyingAccountType = underlyingAccountType;
            Applicability = applicability;
            Status = status;
            OrderType = orderType;
            Direction = direction;
            CreatedDateTimeUtc = createdDateTimeUtc;
            OriginalQuantity = originalQuantity;
            Price = price;
            // Reads the Direction property just assigned, so the label is the localized text keyed
            // by the direction's enum name.
            OrderTypeLabel = LocalizationProvider[Direction.ToString()];
            IsDMAOrder = isDMAOrder;
            DMAOrderStatus = dmaOrderStatus;
            KnockoutLevel = knockoutLevel;
            Quantity = quantity;
            FillLevel = fillLevel;
            // Must stay after OrderType, Quantity, OriginalQuantity and FillLevel are set, since
            // the status helpers read those properties and would otherwise see defaults.
            OrderV2StatusName = GetOrderV2StatusName(status);
            CorporateActionType = corporateActionType;
            FormattedTextMarketName = formattedTextMarketName;
        }
        
        public string OrderId { get; }
        
        public string MarketName
        {
            get => _marketName;
            private set
            {
                // Ordinal comparison treats two nulls as equal, so repeated null assignments raise
                // no notification.
                if (string.Equals(_marketName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _marketName = value;
                RaisePropertyChanged(() => MarketName);
            }
        }

        public FormattedText FormattedTextMarketName { get; }

        public AccountType UnderlyingAccountType
        {
            get => _underlyingAccountType;
            private set
            {
                if (_underlyingAccountType == value)
                {
                    return;
                }

                _underlyingAccountType = value;
                RaisePropertyChanged(() => UnderlyingAccountType);
            }
        }

        public OrderApplicability Applicability
        {
            get => _applicability;
            private set
            {
                if (_applicability == value)
                {
                    return;
                }

                _applicability = value;
                RaisePropertyChanged(() => Applicability);
            }
        }

        public OrderStatus Status
        {
            get => _status;
            private set
            {
                if (_status == value)
                {
                    return;
                }

                _status = value;
                RaisePropertyChanged(() => Status);
            }
        }

        public OrderV2Type OrderType { get; }

        public Direction Direction
        {
            get => _direction;
            private set
            {
                if (_direction == value)
                {
                    return;
                }

                _direction = value;
                RaisePropertyChanged(() => Direction);
            }
        }

        public DateTime? CreatedDateTimeUtc
        {
            get => _createdDateTimeUtc;
            private set
            {
                // Static Equals handles null on either side, which the nullable DateTime and
                // interface-typed values below need; the same pattern repeats for the quantity,
                // price and fill properties.
                if (Equals(_createdDateTimeUtc, value))
                {
                    return;
                }

                _createdDateTimeUtc = value;
                RaisePropertyChanged(() => CreatedDateTimeUtc);
            }
        }

        public IFormattedDecimal OriginalQuantity
        {
            get => _originalQuantity;
            private set
            {
                if (Equals(_originalQuantity, value))
                {
                    return;
                }

                _originalQuantity = value;
                RaisePropertyChanged(() => OriginalQuantity);
            }
        }

        public IFormattedDecimal Price
        {
            get => _price;
            private set
            {
                if (Equals(_price, value))
                {
                    return;
                }

                _price = value;
                RaisePropertyChanged(() => Price);
            }
        }

        public string OrderTypeLabel
        {
            get => _orderTypeLabel;
            private set
            {
                if (string.Equals(_orderTypeLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderTypeLabel = value;
                RaisePropertyChanged(() => OrderTypeLabel);
            }
        }

        public bool IsDMAOrder
        {
            get => _isDMAOrder;
            private set
            {
                if (_isDMAOrder == value)
                {
                    return;
                }

                _isDMAOrder = value;
                RaisePropertyChanged(() => IsDMAOrder);
            }
        }

        public DMAOrderStatus DMAOrderStatus
        {
            get => _dmaOrderStatus;
            private set
            {
                if (_dmaOrderStatus == value)
                {
                    return;
                }

                _dmaOrderStatus = value;
                RaisePropertyChanged(() => DMAOrderStatus);
            }
        }

        public decimal? KnockoutLevel
        {
            get => _knockoutLevel;
            private set
            {
                if (Equals(_knockoutLevel, value))
                {
                    return;
                }

                _knockoutLevel = value;
                RaisePropertyChanged(() => KnockoutLevel);
            }
        }

        public string OrderV2StatusName
        {
            get => _orderV2StatusName;
            private set
            {
                if (string.Equals(_orderV2StatusName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderV2StatusName = value;
                RaisePropertyChanged(() => OrderV2StatusName);
            }
        }

        public decimal? Quantity
        {
            get => _quantity;
            private set
            {
                if (Equals(_quantity, value))
                {
                    return;
                }

                _quantity = value;
                RaisePropertyChanged(() => Quantity);
            }
        }

        public string CorporateActionType { get; }

        /// <summary>
        /// True only for a non-null, non-empty corporate action type.
        /// </summary>
        public bool HasCorporateActionType => !string.IsNullOrEmpty(CorporateActionType);

        public IFormattedDecimal FillLevel
        {
            get => _fillLevel;
            private set
            {
                if (Equals(_fillLevel, value))
                {
                    return;
                }

                _fillLevel = value;
                RaisePropertyChanged(() => FillLevel);
            }
        }
        
        /// <summary>
        /// Refreshes this instance in place from a newer copy of the same order, so bound views get
        /// notifications only for values that changed; OrderId, OrderType, CorporateActionType and
        /// FormattedTextMarketName are left untouched.
        /// </summary>
        public void UpdateItem(IClosedOrderPO newItem)
        {
            MarketName = newItem.MarketName;
            UnderlyingAccountType = newItem.UnderlyingAccountType;
            Applicability = newItem.Applicability;
            Status = newItem.Status;
            Direction = newItem.Direction;
            CreatedDateTimeUtc = newItem.CreatedDateTimeUtc;
            OriginalQuantity = newItem.OriginalQuantity;
            Price = newItem.Price;
            // Copied from newItem as is, not rebuilt from the new Direction.
            OrderTypeLabel = newItem.OrderTypeLabel;
            IsDMAOrder = newItem.IsDMAOrder;
            DMAOrderStatus = newItem.DMAOrderStatus;
            KnockoutLevel = newItem.KnockoutLevel;
            Quantity = newItem.Quantity;
            FillLevel = newItem.FillLevel;
            // Uses newItem.Status but this instance's OrderType, and runs after Quantity,
            // OriginalQuantity and FillLevel have been replaced so the text reflects the new
            // values.
            OrderV2StatusName = GetOrderV2StatusName(newItem.Status);
        }

        private string GetOrderV2StatusName(OrderStatus status)
        {
            // Only Market, Limit and Stop orders get a status text; any other order type yields an
            // empty string.
            return OrderType switch
            {
                OrderV2Type.Market => GetMarketOrderStatusName(status),
                OrderV2Type.Limit or OrderV2Type.Stop => GetStopLimitOrderStatusName(status),
                _ => string.Empty
            };
        }

        private string GetMarketOrderStatusName(OrderStatus status)
        {
            // For market orders a Received status is resolved by fill quantity, and Pending is
            // shown with the same Rejected text.
            return status switch
            {
                OrderStatus.Presented => LocalizationProvider["Submitted"],
                OrderStatus.Received => GetQuantityDependsStatusName(),
                OrderStatus.Canceled => LocalizationProvider["Canceled"],
                OrderStatus.Rejected => LocalizationProvider["Rejected"],
                OrderStatus.Filled => GetOrderFilledMessage(),
                OrderStatus.Pending => LocalizationProvider["Rejected"],
                _ => string.Empty
            };
        }

        /// <summary>
        /// For limit and stop orders a PartialFill status is resolved by fill quantity, while
        /// Received is shown as Submitted.
        /// </summary>
        private string GetStopLimitOrderStatusName(OrderStatus status)
        {
            return status switch
            {
                OrderStatus.Presented => LocalizationProvider["Submitted"],
                OrderStatus.PartialFill => GetQuantityDependsStatusName(),
                OrderStatus.Received => LocalizationProvider["Submitted"],
                OrderStatus.Canceled => LocalizationProvider["Canceled"],
                OrderStatus.Rejected => LocalizationProvider["Rejected"],
                OrderStatus.Filled => GetOrderFilledMessage(),
                OrderStatus.Pending => LocalizationProvider["Rejected"],
                _ => string.Empty
            };
        }

        /// <summary>
        /// Reads FillLevel.FormattedValue directly, so it relies on FillLevel being non-null
        /// whenever the status is Filled.
        /// </summary>
        private string GetOrderFilledMessage()
        {
            return $"{LocalizationProvider["Filled"]} {LocalizationProvider["At"]} {FillLevel.FormattedValue}";
        }

        /// <summary>
        /// Example: Quantity 5 with OriginalQuantity 10 gives the partial-fill text at the fill
        /// level; Quantity null or 0 gives Submitted; Quantity 10 of 10, a negative quantity, or a
        /// null OriginalQuantity (the lifted comparison is false) gives an empty string.
        /// </summary>
        private string GetQuantityDependsStatusName()
        {
            if (Quantity == null || Quantity == 0)
            {
                return LocalizationProvider["Submitted"];
            }

            return Quantity > 0 && Quantity < OriginalQuantity?.Value
                ? $"{LocalizationProvider["PartialFill"]} {LocalizationProvider["At"]} {FillLevel.FormattedValue}"
                : string.Empty;
        }
    }
}
