using System;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiManagedTradeDTO
    {
        /// <summary>
        /// Gets or sets the order id.
        /// This information is used for self referencing.This does not represent the order id in the trading engine.
        /// </summary>
        [DataMember]
        public int OrderId { get; set; }

        /// <summary>
        /// Gets or sets the requested bet amount.
        /// If an Order is an opened bet/trade, this will correspond to the actual bet amount.
        /// </summary>
        [DataMember]
        public decimal Quantity { get; set; }

        /// <summary>
        /// The trading account Id used to apply this order to a specific managed trade.
        /// </summary>
        [DataMember]
        public int TradingAccountId { get; set; }

        /// <summary>
        /// Gets or sets the trading account code.
        /// This information is used for presentational purposes only.
        /// </summary>
        [DataMember]
        public string TradingAccountCode { get; set; }

        /// <summary>
        /// Gets or sets the trading account name.
        /// This information is used for presentational purposes only.
        /// </summary>
        [DataMember]
        public string TradingAccountName { get; set; }

        /// <summary>
        /// Gets or sets the last changed date time UTC (on VALIDATION of the submitted API order only).
        /// </summary>
        [DataMember]
        public DateTime LastChangedDateTimeUTC { get; set; }
    }
}
