/*
 * Chart order that adds trigger price, type id, optional parent order and a settable close flag.
 */
namespace FenvaRex.Mobile.Core.Models.Chart.Interfaces
{
    public interface IChartOrder : IChartOrderBase
    {
        decimal TriggerPrice { get; }
        int TypeId { get; }
        long? ParentOrderId { get; }
        int? ParentOrderType { get; }
        bool CloseEnabled { get; set; }
    }
}
