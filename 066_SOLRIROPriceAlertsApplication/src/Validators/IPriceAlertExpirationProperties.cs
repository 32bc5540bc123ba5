/*
 * Expiry type and optional UTC expiry time used by price alert expiry checks.
 */
using System;
using SOLRIRO.PriceAlerts.Application.Enums;

namespace SOLRIRO.PriceAlerts.Application.Validators;

public interface IPriceAlertExpirationProperties
{
    AlertExpiry ExpiryType { get; }
    DateTime? ExpiryDateTimeUtc { get; }
}
