/*
 * Picks a label style for a money amount. A nonzero amount gets the profit-and-loss style, while a
 * missing or zero amount gets the primary value style.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using MvvmCross.Converters;

namespace FenvaRex.Mobile.Core.Converters.ClientFinancialOverview
{
    public class MoneyToClientFinancialOverviewLabelStyleConverter : MvxValueConverter<Money, LabelStyle>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MoneyToClientFinancialOverviewLabelStyleConverter()
        { }

        /// <summary>
        /// Null is checked first, so a missing amount falls back to the primary style rather than
        /// throwing.
        /// </summary>
        protected override LabelStyle Convert(Money value, System.Type targetType, object parameter, CultureInfo culture) =>
            value != null && value.Value != 0 ? LabelStyle.CFOProfitAndLossValue : LabelStyle.CFOPrimaryValue;
    }
}
