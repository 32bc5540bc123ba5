/*
 * Storage contract derived from IStorage that adds no members.
 */
namespace SOLRIRO.Shared.Abstractions.Storage.Secure
{
    public interface ISecureStorage : IStorage
    {
    }
}
