using System;
using FenvaRex.Domain.Enums;

namespace SOLRIRO.Charts.Contracts.Models.Interfaces
{
    public interface IChartOrder : IChartOrderBase
    {
        decimal TriggerPrice { get; }

        /// <summary>
        /// Order type.
        /// Use <see cref="SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderV2Type"/>.
        /// </summary>
        int TypeId { get; }

        long? ParentOrderId { get; }

        /// <summary>
        /// Parent order type.
        /// Use <see cref="SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderV2Type"/>.
        /// </summary>
        int? ParentOrderType { get; }

        bool CloseEnabled { get; set; }

        Guid? TransactionId { get; }

        OrderStatus? OrderStatus { get; }
    }
}
