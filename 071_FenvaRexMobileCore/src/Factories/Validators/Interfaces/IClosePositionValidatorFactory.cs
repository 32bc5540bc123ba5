/*
 * Declares a factory that returns a FluentValidation validator for closing positions.
 */
using FluentValidation;

namespace FenvaRex.Mobile.Core.Factories.Validators.Interfaces
{
    public interface IClosePositionValidatorFactory
    {
        IValidator Create();
    }
}
