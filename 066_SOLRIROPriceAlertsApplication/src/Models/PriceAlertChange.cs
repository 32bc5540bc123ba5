/*
 * A distance change for price alerts that can copy itself shallowly through MemberwiseClone.
 */
using System;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Models
{
    public class PriceAlertChange : DistanceChange, ICloneable<PriceAlertChange>
    {
        public PriceAlertChange Clone() => (PriceAlertChange) this.MemberwiseClone();
    }
}
