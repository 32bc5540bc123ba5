/*
 * Defines a dotted prefix string, ending in a period, for mock template resource names.
 */
namespace SOLRIRO.Mocks.DataProviders.Constants
{
    public static class ResourceConstants
    {
        public const string MockTemplateResourcePath = "SOLRIRO.Mocks.DataProviders.MockData.Templates.";
    }
}
