using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract()]
    public partial class ApiStopLimitOrderHistoryDTO
    {
        /// <summary>
        /// Gets or sets orderid.
        /// </summary>
        [DataMember()]
        public int OrderId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets Identifer of the market sell/buy the instument.
        /// </summary>
        [DataMember()]
        public int MarketId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets Name of the market.
        /// </summary>
        [DataMember()]
        public string MarketName
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets Direction of the transaction, Buy, Sell
        /// </summary>
        [DataMember()]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public Direction Direction
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets Quantity of the instrument .
        /// </summary>
        [DataMember()]
        public decimal OriginalQuantity
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public System.Nullable<decimal> Price
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets The trigger price for a stop order type they must also set the Applicability to 1.
        /// </summary>
        [DataMember()]
        public decimal TriggerPrice
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public System.Nullable<decimal> TrailingDistance
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public int TradingAccountId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets 
        ///1 = Stop Order
        ///2 = Limit Order
        ///3 = Market-on-open Order
        ///4 = Market-on-close Order
        ///5 = Shorting price order
        ///6 = No market
        ///7 = Cancel
        ///8 = Guaranteed stop
        ///9 = Replace order
        /// <Remarks>from XML HstOrder</Remarks>
        /// </summary>
        [DataMember(Name = "TypeId")]
        public OrderType OrderType
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets Description of Order Applicability.
        ///1 = One order to cancel
        ///2 = Stop
        ///3 = Limit
        /// <Remarks>from XML HstOrder</Remarks>
        /// </summary>
        [DataMember(Name = "OrderApplicabilityId")]
        public OrderApplicability OrderApplicability
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public string Currency
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets 
        ///0 = Pending
        ///1 =Active 
        ///2 = Inactive
        ///3 = Filled
        ///4 = Expired
        ///5 = Failed
        ///6 = Cancelled
        ///7 = CancelFailed
        ///8 = AcceptedForBidding
        ///9 = Unknown
        /// <Remarks>from XML HstOrder</Remarks>
        /// </summary>
        [DataMember(Name = "StatusId")]
        public OrderStatus OrderStatus
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public System.DateTime LastChangedDateTimeUTC
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public System.DateTime CreatedDateTimeUTC
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets whether it is a guaranteed order or not.
        /// </summary>
        [DataMember()]
        public bool Guaranteed
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the original trade reference.
        /// </summary>
        [DataMember()]
        public string TradeReference
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the original order reference.
        /// </summary>
        [DataMember()]
        public string OrderReference
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets trader ip address or 'webtrader' for orders placed via web trader.
        /// </summary>
        [DataMember()]
        public string Source
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public decimal? KnockOutLevel
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }
    }
}
