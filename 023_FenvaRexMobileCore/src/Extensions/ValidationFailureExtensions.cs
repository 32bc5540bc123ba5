using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class ValidationFailureExtensions
    {
        /// <summary>The message of the first failure of <paramref name="propertyName"/>, or null when that property has none.</summary>
        public static string GetMessage(this IEnumerable<ValidationFailure> failures, string propertyName)
        {
            return failures?.FirstOrDefault(failure => failure.PropertyName == propertyName)?.ErrorMessage;
        }
    }
}
