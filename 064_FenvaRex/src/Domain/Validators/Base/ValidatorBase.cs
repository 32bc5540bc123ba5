/*
 * Base for FluentValidation validators that keeps a caller-supplied dictionary of error texts,
 * which subclasses read by key when building their rules.
 */
using System.Collections.Generic;
using FluentValidation;

namespace FenvaRex.Domain.Validators.Base
{
    public abstract class ValidatorBase<T> : AbstractValidator<T>
    {
        protected ValidatorBase(Dictionary<string, string> errorMessages)
        {
            ErrorMessages = errorMessages;
        }

        protected Dictionary<string, string> ErrorMessages { get; }
    }
}
