using System.Runtime.CompilerServices;
using MvvmCross.Converters;
using SOLRIRO.Localization.Service;

namespace FenvaRex.Mobile.Core.Converters.ClientFinancialOverview
{
    public class ClientFinancialOverviewPercentageToStringConverter : MvxValueConverter<decimal, string>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientFinancialOverviewPercentageToStringConverter()
        {
        }
    }
}
