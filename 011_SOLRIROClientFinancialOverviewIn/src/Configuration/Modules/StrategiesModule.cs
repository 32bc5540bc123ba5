using DryIoc;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SOLRIRO.Shared.Infrastructure.IoC;

namespace SOLRIRO.ClientFinancialOverview.Infrastructure.Configuration.Modules
{
        [ExcludeFromCodeCoverage]
        internal class StrategiesModule : IModule
        {
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Load(IContainer container)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public StrategiesModule()
                {
                }
        }
}
