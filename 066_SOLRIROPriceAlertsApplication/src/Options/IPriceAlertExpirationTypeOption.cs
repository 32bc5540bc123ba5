/*
 * Expiry option contract over AlertExpiry, combined with expiration properties and change
 * notification. SetInitialValues seeds the expiry type and UTC date.
 */
using System;
using System.ComponentModel;
using FenvaRex.Mobile.Core.Options.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Validators;

namespace SOLRIRO.PriceAlerts.Application.Options;

public interface IPriceAlertExpirationTypeOption : IExpirationTypeOption<AlertExpiry>, IPriceAlertExpirationProperties, INotifyPropertyChanged
{
    void SetInitialValues(AlertExpiry alertExpiry, DateTime? expiryDateTimeUtc);
}
