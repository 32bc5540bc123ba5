/*
 * Has the same three operations as the header strategy, each with an extra overview type
 * parameter. Callers can therefore pass the type on every call instead of holding a strategy for
 * each type.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces
{
    public interface IClientFinancialOverviewHeaderStrategyContext
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetOptionFormattedText(ClientFinancialOverviewType overviewType, ClientFinancialOverviewOptionType optionType, IMargin margin);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetMarginPropertyName(ClientFinancialOverviewType overviewType, ClientFinancialOverviewOptionType optionType);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetOptionTranslation(ClientFinancialOverviewType overviewType, ClientFinancialOverviewOptionType optionType);
    }
}
