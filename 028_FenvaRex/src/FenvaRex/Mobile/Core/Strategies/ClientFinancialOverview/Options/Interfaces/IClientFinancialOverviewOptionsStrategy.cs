/*
 * Builds the option list for one overview type, the per-type work behind the option strategy
 * context.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces
{
    public interface IClientFinancialOverviewOptionsStrategy
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        IList<IClientFinancialOverviewOption> CreateClientFinancialOverviewOptions();
    }
}
