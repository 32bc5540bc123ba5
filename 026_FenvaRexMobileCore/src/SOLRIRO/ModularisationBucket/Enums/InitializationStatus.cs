/*
 * Two-valued result of an initialization step: it either succeeded or ended in error.
 */
namespace SOLRIRO.ModularisationBucket.Enums
{
    public enum InitializationStatus
    {
        Successful,
        Error
    }
}
