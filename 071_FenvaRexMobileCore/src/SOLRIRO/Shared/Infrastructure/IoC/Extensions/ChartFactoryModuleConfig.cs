using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SOLRIRO.Shared.Infrastructure.IoC.Extensions
{
    /// <summary>The assemblies of the charts module (contracts, infrastructure, application) in which its charts are found.</summary>
    public class ChartFactoryModuleConfig
    {
        public ChartFactoryModuleConfig(Assembly contracts, Assembly infrastructure, Assembly application)
        {
            Assemblies = new[] { contracts, infrastructure, application }.Distinct().ToList();
        }

        public IReadOnlyList<Assembly> Assemblies { get; }
    }
}
