using System.Globalization;
using System.Text.RegularExpressions;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Adapter.Repositories
{
    public class NumberFormatInfoRepository : INumberFormatInfoRepository
    {
        public NumberFormatInfo NumberFormatInfo => CultureInfo.CurrentCulture.NumberFormat;

        public string DecimalSeparator => NumberFormatInfo.NumberDecimalSeparator;

        // Completes the input formatter's pattern "^(-?)0" + this + "{places}$" to: zero, a plain decimal number, or digits.
        public string DecimalValidationRegex => $@"$|^(-?)[0-9]+({Regex.Escape(DecimalSeparator)}[0-9]*)?$|^(-?)[0-9]";

        public int MaximumDigits => 12;

        public decimal MaximumValue => 999_999_999_999m;
    }
}
