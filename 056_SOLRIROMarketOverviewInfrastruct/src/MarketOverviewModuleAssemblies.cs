/*
 * Holds two fixed assembly references: the one containing the market overview view model, and this
 * configuration assembly.
 */
using System.Reflection;
using FenvaRex.Mobile.Core.ViewModels.MarketDetails;

namespace SOLRIRO.MarketOverview.Infrastructure.Configuration;

public static class MarketOverviewModuleAssemblies
{
    public static readonly Assembly Application = typeof(MarketOverviewViewModel).Assembly;
    public static readonly Assembly Infrastructure = typeof(MarketOverviewModuleAssemblies).Assembly;
}
