namespace SOLRIRO.FenvaRex.Common;

/// <summary>The signed-in session's credentials.</summary>
public interface ICredentialsHolderReadOnly
{
    string Username { get; }
    string SessionId { get; }
}
