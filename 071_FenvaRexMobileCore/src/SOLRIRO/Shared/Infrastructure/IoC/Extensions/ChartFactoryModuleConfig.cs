/*
 * Holds the assemblies scanned for chart services; Distinct drops repeats, so passing one assembly
 * for all three arguments gives a one-item list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SOLRIRO.Shared.Infrastructure.IoC.Extensions
{
    public class ChartFactoryModuleConfig
    {
        public ChartFactoryModuleConfig(Assembly contracts, Assembly infrastructure, Assembly application)
        {
            Assemblies = new[] { contracts, infrastructure, application }.Distinct().ToList();
        }

        public IReadOnlyList<Assembly> Assemblies { get; }
    }
}
