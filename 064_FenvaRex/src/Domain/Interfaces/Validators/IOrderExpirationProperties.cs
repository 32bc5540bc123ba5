/*
 * Exposes an order's expiry type and optional UTC expiry time for validation.
 */
using System;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IOrderExpirationProperties
    {
        OrderApplicability ExpiryType { get; }

        DateTime? ExpiryDateTimeUtc { get; }
    }
}
