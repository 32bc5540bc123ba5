/*
 * Creates a FluentValidation validator for a given properties type.
 */
using FluentValidation;

namespace FenvaRex.Mobile.Core.Factories.Validators.Interfaces
{
    public interface IValidatorFactory<in TProperties>
    {
        IValidator Create(TProperties properties);
    }
}
