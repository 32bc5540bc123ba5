using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using DryIoc;

namespace SOLRIRO.Trading.Infrastructure.Configuration;

/// <summary>
/// Provides the DryIoc registration logic for the trading module.
/// </summary>
[ExcludeFromCodeCoverage]
public static class TradingModuleStartup
{
    /// <summary>
    /// Registration entry point for the trading module.
    /// </summary>
    /// <param name="container">The DryIoc container.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddTradingModule(this IContainer container)
    {
    }
}
