/*
 * Gathers the inputs a stop or limit validator reads: market, direction, quantity, trigger and
 * order prices, and knockout level. It also carries the guarantee flag, applicability with an
 * optional expiry, and a ShouldValidate switch.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IStopLimitProperties
    {
        IMarket Market { get; }

        Direction Direction { get; }

        decimal? Quantity { get; }

        decimal? PriceValue { get; }

        decimal? OrderPrice { get; }

        decimal? KnockoutLevel { get; }

        bool Guaranteed { get; }

        OrderApplicability OrderApplicability { get; }

        DateTime? ExpiryDateTime { get; }

        bool ShouldValidate { get; }
    }
}
