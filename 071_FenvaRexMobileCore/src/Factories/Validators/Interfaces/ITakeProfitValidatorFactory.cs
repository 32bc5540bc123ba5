/*
 * Declares a factory that makes a FluentValidation validator for a transaction mode, with the
 * take-profit properties passed as a Func delegate.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Enums;
using FluentValidation;
using System;

namespace FenvaRex.Mobile.Core.Factories.Validators.Interfaces
{
    public interface ITakeProfitValidatorFactory
    {
        IValidator Create(TransactionMode mode, Func<ITakeProfitProperties> takeProfitProperties);
    }
}
