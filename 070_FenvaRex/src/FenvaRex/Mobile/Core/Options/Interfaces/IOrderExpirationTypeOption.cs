/*
 * An order-expiry option combining transaction-option, expiry-type and order-expiration contracts.
 * It adds DMA and new-order flags, dirty tracking, a maximum date, an error message and
 * validation.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using System;

namespace FenvaRex.Mobile.Core.Options.Interfaces;

public interface IOrderExpirationTypeOption : ITransactionOption, IExpirationTypeOption<OrderApplicability>, IOrderExpirationProperties
{
    bool IsDMA { get; }

    bool IsNewOrder { get; }

    /// <summary>
    /// Redeclared with `new` so this interface offers a setter over the inherited expiry members.
    /// </summary>
    new OrderApplicability ExpiryType { get; set; }

    new DateTime? ExpiryDateTimeUtc { get; set; }

    bool IsDirty { get; }

    DateTime? MaximumDate { get; }

    string Error { get; }

    bool Validate();

    void SetInitialValues(OrderApplicability orderApplicability,
        DateTime? expiryDateTimeUtc,
        bool isNewOrder,
        bool isDMA);
}
