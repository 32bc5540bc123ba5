/*
 * Behaves exactly like FileStorage but keeps its values in secure.json in the same folder.
 */
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Shared.Abstractions.Storage.Secure
{
    [SingleInstanceIoCRegistration]
    public class SecureFileStorage : FileStorage, ISecureStorage
    {
        public SecureFileStorage() : base("secure.json")
        {
        }
    }
}
