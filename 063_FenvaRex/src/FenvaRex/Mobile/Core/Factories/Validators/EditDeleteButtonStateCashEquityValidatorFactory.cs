/*
 * Creates a new EditDeleteButtonStateCashEquityValidator on each call and exposes it as a
 * FluentValidation IValidator<IOrder>, so callers never share an instance.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Validators.CashEquity;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Factories.Validators
{
    public class EditDeleteButtonStateCashEquityValidatorFactory : IEditDeleteButtonStateCashEquityValidatorFactory
    {
        public IValidator<IOrder> Create() => new EditDeleteButtonStateCashEquityValidator();
    }
}
