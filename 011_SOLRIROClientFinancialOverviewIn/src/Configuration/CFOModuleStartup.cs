/*
 * An extension method on a DryIoc container that registers this module's services by loading the
 * strategies module.
 */
using DryIoc;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SOLRIRO.ClientFinancialOverview.Infrastructure.Configuration.Modules;

namespace SOLRIRO.ClientFinancialOverview.Infrastructure.Configuration
{
        [ExcludeFromCodeCoverage]
        public static class CFOModuleStartup
        {
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static void AddCFOModule(this IContainer container)
                {
                        // This is the only module loaded here.
                        new StrategiesModule().Load(container);
                }
        }
}
