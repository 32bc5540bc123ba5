using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract()]
    public partial class ApiPositionV2DTO
    {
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
        public  PositionDirection DirectionId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets Quantity of the instrument .
        /// </summary>
        [DataMember()]
        public System.Nullable<decimal> Quantity
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets Currency of the transaction, A dealing system specific Integer identifier of the currency to be used.(121,implies USD)<Remarks>Integer ID for different currencies</Remarks>
        /// </summary>
        [DataMember()]
        public int CurrencyId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public System.Nullable<decimal> OriginalPrice
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public System.Nullable<decimal> BookCost
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public long PositionId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        [JsonConverter(typeof(ApiTimestampToDateTimeConverter))]
        public System.Nullable<System.DateTime> DateOpenedUtc
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets if the trade was entered as a result of a corporate action on the underlying security.
        /// </summary>
        [DataMember()]
        public bool CorporateAction
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets accountid for sub account traders.
        /// </summary>
        [DataMember()]
        public int ClientAccountId
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }
    }
}
