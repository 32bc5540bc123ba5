using System.Collections.Generic;
using FluentValidation;

namespace FenvaRex.Domain.Validators.Base
{
    /// <summary>A validator whose rules take their messages from a dictionary of localized texts keyed by message key.</summary>
    public abstract class ValidatorBase<T> : AbstractValidator<T>
    {
        protected ValidatorBase(Dictionary<string, string> errorMessages)
        {
            ErrorMessages = errorMessages;
        }

        protected Dictionary<string, string> ErrorMessages { get; }
    }
}
