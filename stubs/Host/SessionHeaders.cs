// Stand-in for the sign-in service's part in the app's REST calls: once signed in, each request names the user and the session
// (headers "UserName" and "Session"), as the backend stand-in (stubs/Backend) reads them.
using SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;

namespace FenvaRex.Host;

public class SessionHeaders : IHttpRequestModifier
{
    public string User { get; set; }
    public string Session { get; set; }

    public void Modify(HttpRequestMessage request)
    {
        if (User == null)
            return;
        request.Headers.Remove("UserName");
        request.Headers.Remove("Session");
        request.Headers.Add("UserName", User);
        request.Headers.Add("Session", Session ?? "");
    }
}
