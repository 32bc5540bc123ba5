using System;
using System.Collections.Generic;
using System.Linq;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Shared.Abstractions.Services
{
    /// <summary>
    /// Feature flags turned on by the environment: FENVAREX_FEATURE_FLAGS lists the enabled <see cref="FeatureFlag"/> names,
    /// separated by commas (none when unset).
    /// </summary>
    [SingleInstanceIoCRegistration]
    public class FeatureFlagsService : IFeatureFlagsService
    {
        public const string FeatureFlagsVariable = "FENVAREX_FEATURE_FLAGS";

        private readonly HashSet<FeatureFlag> _enabledFeatures;

        public FeatureFlagsService()
        {
            _enabledFeatures = (Environment.GetEnvironmentVariable(FeatureFlagsVariable) ?? string.Empty)
                .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(name => Enum.TryParse<FeatureFlag>(name, true, out var flag) ? flag : (FeatureFlag?)null)
                .Where(flag => flag.HasValue)
                .Select(flag => flag.Value)
                .ToHashSet();
        }

        public bool FeatureIsEnabled(FeatureFlag featureFlag) => _enabledFeatures.Contains(featureFlag);
    }
}
