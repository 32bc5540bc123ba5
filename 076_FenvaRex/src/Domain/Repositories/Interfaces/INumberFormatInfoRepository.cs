/*
 * Number formatting facts for input: the format info, decimal separator, a validation regex
 * fragment, and digit and value limits.
 */
using System.Globalization;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface INumberFormatInfoRepository
{
    NumberFormatInfo NumberFormatInfo { get; }
    string DecimalSeparator { get; }
    string DecimalValidationRegex { get; }
    int MaximumDigits { get; }
    decimal MaximumValue { get; }
}
