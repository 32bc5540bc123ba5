using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Shared.Abstractions.Services.Interfaces;
using MvvmCross.Converters;

namespace FenvaRex.Mobile.Core.Converters.ClientFinancialOverview
{
    public class MoneyToClientFinancialOverviewLabelStyleConverter : MvxValueConverter<Money, LabelStyle>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MoneyToClientFinancialOverviewLabelStyleConverter()
        { }
    }
}
