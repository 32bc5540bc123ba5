namespace SOLRIRO.Shared.Abstractions.Storage.Secure
{
    /// <summary>
    /// Storage for values kept apart from the ordinary settings.
    /// </summary>
    public interface ISecureStorage : IStorage
    {
    }
}
