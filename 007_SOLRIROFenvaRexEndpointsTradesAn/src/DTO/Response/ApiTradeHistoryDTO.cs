using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Common.JsonConverters;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract()]
    public partial class ApiTradeHistoryDTO : ApiTradeOrderDTO 
    {
        /// <summary>
        /// Gets or sets order ids which initiated the trade.
        /// </summary>
        [DataMember()]
        public int[] OpeningOrderIds
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets market name.
        /// </summary>
        [DataMember()]
        public string MarketName
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets currency symbol.
        /// </summary>
        [DataMember()]
        public string Currency
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets trade realised pnl.
        /// </summary>
        [DataMember()]
        public System.Nullable<decimal> RealisedPnl
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets realized pnl currency.
        /// </summary>
        [DataMember()]
        public string RealisedPnlCurrency
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public string TradeReference
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets flag inidcating whether this trade was entered in a close by.
        /// </summary>
        [DataMember()]
        public bool IsCloseBy
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Gets or sets flag inidcating whether this trade was opened as part of a liquidation
        /// </summary>
        [DataMember()]
        public bool Liquidation
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }

        [DataMember()]
        public decimal? FixedInitalMargin
        {
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set;
        }
    }
}
