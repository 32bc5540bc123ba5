/*
 * Describes one open position for the chart. Identity, market, size, direction, price, creation
 * time and KO level are fixed at construction, while Unrealized and CloseEnabled can be changed
 * afterwards.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using Newtonsoft.Json;

namespace FenvaRex.Mobile.Core.Models.Chart
{
  public class ChartPosition : IChartPosition
  {
    private readonly long _orderId;
    private readonly int _marketId;
    private readonly string _marketName;
    private readonly decimal _quantity;
    private readonly Direction _direction;
    /// <summary>
    /// Not readonly, so the unrealized value can be updated on an existing position.
    /// </summary>
    private decimal? _unrealized;
    private readonly decimal _price;
    /// <summary>
    /// The constructor never sets this, so CloseEnabled starts false until a caller sets it.
    /// </summary>
    private bool _closeEnabled;
    private readonly DateTime _createdAt;
    private readonly decimal? _koLevel;

    public ChartPosition(
      long orderId, 
      int marketId, 
      string marketName, 
      decimal quantity, 
      Direction direction,
      decimal? unrealized, 
      decimal price, 
      DateTime createdAt,
      decimal? koLevel = null)
    {
      _orderId = orderId;
      _marketId = marketId;
      _marketName = marketName;
      _quantity = quantity;
      _direction = direction;
      _unrealized = unrealized;
      _price = price;
      _createdAt = createdAt;
      _koLevel = koLevel;
    }

    public long OrderId => _orderId;
    public int MarketId => _marketId;
    public string MarketName => _marketName;
    public decimal Quantity => _quantity;
    public Direction Direction => _direction;

    /// <summary>
    /// Include makes a null Unrealized serialise as an explicit JSON null instead of being left
    /// out, even when the serializer settings ignore nulls.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Include)]
    public decimal? Unrealized
    {
      get => _unrealized;
      set => _unrealized = value;
    }

    public decimal Price => _price;

    public bool CloseEnabled
    {
      get => _closeEnabled;
      set => _closeEnabled = value;
    }

    public DateTime CreatedAt => _createdAt;
    public decimal? KoLevel => _koLevel;
  }
}
