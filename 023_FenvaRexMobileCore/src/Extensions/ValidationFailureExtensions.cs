/*
 * Returns the message of the first failure whose property name matches exactly; a null list or no
 * match yields null.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class ValidationFailureExtensions
    {
        public static string GetMessage(this IEnumerable<ValidationFailure> failures, string propertyName)
        {
            return failures?.FirstOrDefault(failure => failure.PropertyName == propertyName)?.ErrorMessage;
        }
    }
}
