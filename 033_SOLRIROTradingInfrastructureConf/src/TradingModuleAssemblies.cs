using System.Reflection;
using System.Runtime.CompilerServices;

namespace SOLRIRO.Trading.Infrastructure.Configuration;

/// <summary>
/// Provides static references to the trading module assemblies.
/// </summary>
public static class TradingModuleAssemblies
{
    /// <summary>
    /// Gets the application layer assembly of the trading module.
    /// </summary>
    public static readonly Assembly Application = typeof(SOLRIRO.Trading.Application.TradingRoot).Assembly;

    /// <summary>
    /// Gets the infrastructure layer assembly of the trading module.
    /// </summary>
    public static readonly Assembly Infrastructure = typeof(TradingModuleStartup).Assembly;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static TradingModuleAssemblies()
    {
    }
}
