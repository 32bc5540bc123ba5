using DryIoc;
using System.Diagnostics.CodeAnalysis;

namespace SOLRIRO.Analytics.Configuration
{
    [ExcludeFromCodeCoverage]
    public static class AnalyticsModuleStartup
    {
        public static void AddAnalyticsModule(this IContainer container)
        {

        }
    }
}
