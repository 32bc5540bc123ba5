/*
 * Contract for building the expiry option shown on alert details. It takes the current expiry
 * type, an optional UTC expiry date, a title key, footer note keys per expiry type and an optional
 * day cap, which is null when omitted.
 */
using System;
using System.Collections.Generic;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Options;

namespace SOLRIRO.PriceAlerts.Application.Factories.Interfaces;

public interface IPriceAlertExpirationTypeOptionFactory
{
    IPriceAlertExpirationTypeOption CreateWithCancelledAndTimeOptions(
        AlertExpiry alertExpiry,
        DateTime? expiryDateTimeUtc,
        string priceAlertExpiryOptionsTitleKey,
        Dictionary<AlertExpiry, string> footerNoteKeys,
        int? maximumDaysToExpiry = null);

}
