namespace SOLRIRO.Shared.Abstractions.Services
{
    public interface IFeatureFlagsService
    {
        bool FeatureIsEnabled(FeatureFlag featureFlag);
    }
}
