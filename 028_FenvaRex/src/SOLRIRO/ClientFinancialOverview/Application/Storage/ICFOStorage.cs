/*
 * Holds the option order saved for each overview type, and a flag for whether the default options
 * should be shown.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;

namespace SOLRIRO.ClientFinancialOverview.Application.Storage
{
    public interface ICFOStorage
    {
        /// <summary>
        /// Maps each overview type to its own dictionary of option type to position, so cash equity
        /// and crypto keep separate orders.
        /// </summary>
        IDictionary<ClientFinancialOverviewType, Dictionary<ClientFinancialOverviewOptionType, int>> ClientFinancialOverviewOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        bool ShouldShowDefaultCfoOptions { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
