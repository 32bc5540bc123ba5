/*
 * Registers Mapster conversions that turn three kinds of instruction response into TradeOrder:
 * standard trade/order responses, DMA order placements and DMA cancellations. The standard
 * response maps field by field, including its orders, actions and quote. Each DMA response carries
 * one execution report, so it becomes a TradeOrder holding a single OrderDetails whose status
 * comes from the response's success flag.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using Mapster;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace FenvaRex.Domain.Adapter.Maps
{
    public class TradeOrderMap : IMap
    {
        public void Register()
        {
            // Null Orders or Actions become empty lists and a null Quote stays null. The
            // translated reason and each order's fourth argument are left null, and the action
            // type id is cast straight to the domain enum.
            TypeAdapterConfig<ApiTradeOrderResponseDTO, ITradeOrder>.NewConfig()
                .MapWith(src => new TradeOrder(
                    src.OrderId,
                    src.Status,
                    src.StatusReason,
                    src.ErrorMessage,
                    null,
                    (src.Orders ?? new List<ApiOrderResponseDTO>())
                        .Select(o => (IOrderDetails)new OrderDetails(o.OrderId, o.Status, o.StatusReason, null, o.Quantity, o.Price)).ToList(),
                    (src.Actions ?? new List<ApiOrderActionResponseDTO>())
                        .Select(a => (IOrderActionDetails)new OrderActionDetails(a.ProfitAndLoss, (global::FenvaRex.Domain.Enums.OrderActionType)a.OrderActionTypeId)).ToList(),
                    src.Quote == null ? null : new Quote(src.Quote.QuoteId, src.Quote.Status, src.Quote.StatusReason)));

            TypeAdapterConfig<DMAOrderResponseDTO, ITradeOrder>.NewConfig()
                .MapWith(src => MapFromDMAOrder(src));

            TypeAdapterConfig<DMACancelledOrderResponseDTO, ITradeOrder>.NewConfig()
                .MapWith(src => MapFromDMACancel(src));
        }

        private static ITradeOrder MapFromDMAOrder(DMAOrderResponseDTO src)
        {
            var report = src.ExecutionReport;
            // Success gives Open and failure gives Rejected. The price falls back to StopPrice
            // when Price is null, and a missing report leaves quantity and price null.
            var order = new OrderDetails(0, (int)(src.Success ? OrderStatus.Open : OrderStatus.Rejected), src.StatusReasonId, src.StatusReasonDescription,
                report?.OrderQuantity, report?.Price ?? report?.StopPrice);
            // On failure, the instruction status takes the numeric value of OrderStatus.Rejected
            // and the description becomes the error message; on success, the message is null. Both
            // ids are 0, and the null actions become an empty list inside TradeOrder.
            return new TradeOrder(0, (int)(src.Success ? InstructionStatusCode.Accepted : (InstructionStatusCode)OrderStatus.Rejected), src.StatusReasonId,
                src.Success ? null : src.StatusReasonDescription, null, new List<IOrderDetails> { order }, null, null);
        }

        private static ITradeOrder MapFromDMACancel(DMACancelledOrderResponseDTO src)
        {
            // One status serves both the instruction and its single order. The reject text always
            // goes to the order but becomes the error message only on failure.
            var status = (int)(src.CancelSuccess ? OrderStatus.Cancelled : OrderStatus.Rejected);
            var report = src.CancelledExecutionReport;
            var order = new OrderDetails(0, status, src.CancelRejectReason, src.CancelRejectReasonText, report?.OrderQuantity, report?.Price);
            return new TradeOrder(0, status, src.CancelRejectReason, src.CancelSuccess ? null : src.CancelRejectReasonText, null,
                new List<IOrderDetails> { order }, null, null);
        }
    }
}
