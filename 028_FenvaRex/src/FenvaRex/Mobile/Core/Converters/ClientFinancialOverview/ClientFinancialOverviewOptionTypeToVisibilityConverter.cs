/*
 * Gives the MvvmCross visibility converter a financial-overview name. It adds no behaviour, so
 * conversion is entirely the inherited logic.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using MvvmCross.Plugin.Visibility;

namespace FenvaRex.Mobile.Core.Converters.ClientFinancialOverview
{
    public class ClientFinancialOverviewOptionTypeToVisibilityConverter : MvxVisibilityValueConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientFinancialOverviewOptionTypeToVisibilityConverter()
        {
        }
    }
}
