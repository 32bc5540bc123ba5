using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Shared.Abstractions.Storage.Secure
{
    /// <summary>
    /// <see cref="ISecureStorage"/> kept in its own file beside the settings; the platform's key store is the host's.
    /// </summary>
    [SingleInstanceIoCRegistration]
    public class SecureFileStorage : FileStorage, ISecureStorage
    {
        public SecureFileStorage() : base("secure.json")
        {
        }
    }
}
