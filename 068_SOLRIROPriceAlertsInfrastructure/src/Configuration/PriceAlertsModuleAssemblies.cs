/*
 * Exposes the assembly holding the price-alert view models and the assembly holding this code, so
 * registration can scan them by assembly.
 */
using System.Reflection;
using SOLRIRO.PriceAlerts.Application.ViewModels;

namespace SOLRIRO.PriceAlerts.Infrastructure.Configuration
{
    public static class PriceAlertsModuleAssemblies
    {
        public static readonly Assembly
            Application = typeof(PriceAlertsViewModel).Assembly;

        public static readonly Assembly
            Infrastructure = typeof(PriceAlertsModuleAssemblies).Assembly;
    }
}
