using System.Reflection;
using SOLRIRO.Markets.Application.ViewModels;
using SOLRIRO.Markets.Contracts.Actions;

namespace SOLRIRO.Markets.Infrastructure.Configuration;

public static class MarketsModuleAssemblies
{
    public static readonly Assembly Contracts = typeof(INavigateToMarketsSearchAction).Assembly;
    public static readonly Assembly Infrastructure = typeof(MarketsModuleAssemblies).Assembly;
    public static readonly Assembly Application = typeof(SearchMarketsViewModel).Assembly;
}
