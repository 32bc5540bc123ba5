/*
 * Exposes two assembly handles, set once in the static constructor: the assembly that holds the
 * overview view model, and the assembly that contains this class.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SOLRIRO.ClientFinancialOverview.Infrastructure.Configuration
{
        public static class CFOModuleAssemblies
        {
                public static readonly Assembly Application;
                public static readonly Assembly Infrastructure;

                [MethodImpl(MethodImplOptions.NoInlining)]
                static CFOModuleAssemblies()
                {
                        // Resolving through a concrete view model type ties Application to
                        // whichever assembly defines that type.
                        Application = typeof(global::FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview.ClientFinancialOverviewViewModel).Assembly;
                        Infrastructure = typeof(CFOModuleAssemblies).Assembly;
                }
        }
}
