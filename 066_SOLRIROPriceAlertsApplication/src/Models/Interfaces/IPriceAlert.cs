/*
 * Contract for a price alert model. Id, market, email and the price figures are read-only.
 * Direction, criterion, fill rate, expiry and notification method are settable. The model raises
 * property change notifications and can clone itself.
 */
using System;
using System.ComponentModel;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;

namespace SOLRIRO.PriceAlerts.Application.Models.Interfaces;

public interface IPriceAlert : ICloneable<IPriceAlert>, INotifyPropertyChanged
{
    int AlertId { get; }
    IMarket Market { get; }
    Direction Direction { get; set; }
    AlertCriterion Criterion { get; set; }
    IFormattedDecimal FillRate { get; set; }
    AlertExpiry Expiry { get; set; }
    DateTime? ExpiryDate { get; set; }
    string EmailAddress { get; }
    AlertNotificationMethod? NotificationMethod { get; set; }
    IFormattedDecimal CurrentPrice { get; }
    IFormattedDecimal MarketBuyPrice { get; }
    IFormattedDecimal MarketSellPrice { get; }
    ValueMoved PriceMoved { get; }
    IFormattedDecimal Distance { get; }
    ValueMoved DistanceMoved { get; }

    /// <summary>
    /// Applies an incoming AlertStateChange to this alert.
    /// </summary>
    void UpdateState(AlertStateChange change);
}
