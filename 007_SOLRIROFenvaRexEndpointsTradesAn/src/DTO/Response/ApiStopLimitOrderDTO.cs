using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract()]
    public partial class ApiStopLimitOrderDTO : ApiOrderDTO
    {
        /// <summary>
        /// Gets or sets whether the order was placed on a guaranteed stop basis.
        /// <Remarks>OrderRequest</Remarks>
        /// </summary>
        [DataMember()]
        public bool Guaranteed
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the trigger price.
        /// </summary>
        [DataMember()]
        public System.Nullable<decimal> TriggerPrice
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the expiry date and time (UTC) or null.
        /// </summary>
        [DataMember()]
        public System.Nullable<DateTime> ExpiryDateTimeUTC
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets whether this order is a one order to cancel order, a stop loss or take profit order.
        /// </summary>
        [DataMember()]
        public string Applicability
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the parent order id if for example this is a stop or limit to an initial order.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> ParentOrderId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets the distance between the trigger price and the current market price at the time of stop creation.
        /// If it exceeds the MaximumTrailingStopDistance on the market, then this property is ignored and invalidated
        /// by specifying the error code in ApiOrderErrorInfo property.
        /// In the case of a random Guaranteed Stop order, only the TriggerPrice property and not the TrailingDistance is used.
        /// </summary>
        [DataMember()]
        public System.Nullable<decimal> TrailingDistance
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Sent this value (possitive) if the order is a child order.
        /// </summary>
        [DataMember()]
        public bool Associated
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Defines how the presented value is used for evaluating the trigger.
        /// Required if trigger is based on level.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> TriggerLevelCalculationTypeId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// The calculation value. Required if trigger is based on level.
        /// </summary>
        [DataMember()]
        public System.Nullable<decimal> TriggerLevelCalculationValue
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }
    }
}
