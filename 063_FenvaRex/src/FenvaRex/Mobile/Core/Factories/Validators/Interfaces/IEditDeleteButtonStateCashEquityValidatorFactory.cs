/*
 * Creates a FluentValidation validator over orders for the cash equity edit and delete button
 * state.
 */
using FenvaRex.Domain.Models.Interfaces;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Factories.Validators.Interfaces
{
    public interface IEditDeleteButtonStateCashEquityValidatorFactory
    {
        IValidator<IOrder> Create();
    }
}
