/*
 * Names three assemblies, each read from one type it contains: TradeHistory, ITradeHistory, and
 * this class itself for the infrastructure assembly.
 */
using System.Reflection;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Infrastructure.Configuration;

public static class PortfolioModuleAssemblies
{
    public static readonly Assembly Application = typeof(TradeHistory).Assembly;
    
    public static readonly Assembly Contracts = typeof(ITradeHistory).Assembly;
    
    public static readonly Assembly Infrastructure = typeof(PortfolioModuleAssemblies).Assembly;
}
