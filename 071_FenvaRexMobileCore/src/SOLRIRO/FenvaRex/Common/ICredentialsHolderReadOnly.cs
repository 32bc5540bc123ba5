/*
 * Read-only access to a username and a session id.
 */
namespace SOLRIRO.FenvaRex.Common
{
    public interface ICredentialsHolderReadOnly
    {
        string Username { get; }
        string SessionId { get; }
    }
}
