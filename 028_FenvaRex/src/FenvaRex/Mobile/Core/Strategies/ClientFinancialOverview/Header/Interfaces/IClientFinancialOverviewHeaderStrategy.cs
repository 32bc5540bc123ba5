/*
 * Handles header text for a single overview type. It turns an option type and margin into display
 * text, gives the option's translated label and names the margin property behind it.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces
{
    public interface IClientFinancialOverviewHeaderStrategy
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetOptionFormattedText(ClientFinancialOverviewOptionType optionType, IMargin margin);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetOptionTranslation(ClientFinancialOverviewOptionType optionType);

        /// <summary>
        /// Returns a property name as a string, so callers can match margin change notifications to
        /// the option they affect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetMarginPropertyName(ClientFinancialOverviewOptionType optionType);
    }
}
