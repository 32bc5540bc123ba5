/*
 * Turns a decimal percentage into display text with at most two decimals and a percent sign, using
 * the binding's culture.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using MvvmCross.Converters;

namespace FenvaRex.Mobile.Core.Converters.ClientFinancialOverview
{
    public class ClientFinancialOverviewPercentageToStringConverter : MvxValueConverter<decimal, string>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientFinancialOverviewPercentageToStringConverter()
        {
        }

        /// <summary>
        /// Trailing zeros are dropped. With an invariant culture, 3 gives "3%" and 12.5 gives
        /// "12.5%".
        /// </summary>
        protected override string Convert(decimal value, System.Type targetType, object parameter, CultureInfo culture) =>
            value.ToString("0.##", culture) + "%";
    }
}
