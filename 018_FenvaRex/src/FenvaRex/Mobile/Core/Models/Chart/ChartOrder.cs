/*
 * Describes one order as the chart sees it. Identity, market, size, direction and trigger price
 * are fixed at construction. The order type and the optional parent order type are stored as plain
 * integers. Only CloseEnabled can change after construction.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Mobile.Core.Models.Chart
{
  public class ChartOrder : IChartOrder
  {
    private readonly long _orderId;
    private readonly int _marketId;
    private readonly string _marketName;
    private readonly decimal _quantity;
    private readonly Direction _direction;
    private readonly decimal _triggerPrice;
    /// <summary>
    /// Kept as int so TypeId exposes the enum's numeric value rather than the enum itself.
    /// </summary>
    private readonly int _typeId;
    private readonly long? _parentOrderId;
    private readonly int? _parentOrderType;
    
    private bool _closeEnabled;

    /// <summary>
    /// parentOrderId and parentOrderType default to null when no parent is given; closeEnabled
    /// defaults to true.
    /// </summary>
    public ChartOrder(long orderId, 
      int marketId, 
      string marketName, 
      decimal quantity, 
      Direction direction,
      decimal triggerPrice, 
      OrderV2Type typeId, 
      long? parentOrderId = null, 
      OrderV2Type? parentOrderType = null, 
      bool closeEnabled = true)
    {
      _orderId = orderId;
      _marketId = marketId;
      _marketName = marketName;
      _quantity = quantity;
      _direction = direction;
      _triggerPrice = triggerPrice;
      _typeId = (int)typeId;
      _parentOrderId = parentOrderId;
      // The nullable cast keeps null when no parent type is passed, otherwise the enum's number.
      _parentOrderType = (int?)parentOrderType;
      
      _closeEnabled = closeEnabled;
    }

    public long OrderId => _orderId;
    public int MarketId => _marketId;
    public string MarketName => _marketName;
    public decimal Quantity => _quantity;
    public Direction Direction => _direction;
    public decimal TriggerPrice => _triggerPrice;
    public int TypeId => _typeId;
    public long? ParentOrderId => _parentOrderId;
    public int? ParentOrderType => _parentOrderType;

    /// <summary>
    /// The only settable member, so callers can switch closing on or off for an order that already
    /// exists.
    /// </summary>
    public bool CloseEnabled
    {
      get => _closeEnabled;
      set => _closeEnabled = value;
    }
  }
}
