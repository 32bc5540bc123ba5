/*
 * Locates three assemblies by taking a type known to live in each, so the charts module
 * configuration can pass the contracts, infrastructure and application assemblies without
 * hard-coding assembly names.
 */
using System.Reflection;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Charts.Infrastructure.Configuration
{
    public static class ChartsModuleAssemblies
    {
        public static readonly Assembly Contracts =
            typeof(ITreeCompression).GetTypeInfo().Assembly;

        public static readonly Assembly Infrastructure =
            typeof(ChartsModuleStartup).GetTypeInfo().Assembly;

        public static readonly Assembly Application =
            typeof(ITimeZoneHelper).GetTypeInfo().Assembly;
    }
}
