// Stands in for the trading servers: runs the backend (REST API and streaming server) until stopped.
// Addresses: FENVAREX_API_URL (default http://127.0.0.1:5080), FENVAREX_STREAMING_URL (default http://127.0.0.1:5081) and
// FENVAREX_MOCKSERVER_URL (the mock server's routes; default: on the API's address).
namespace FenvaRex.Backend;

public static class Program
{
    public static async Task Main()
    {
        var apiUrl = Environment.GetEnvironmentVariable("FENVAREX_API_URL") is { Length: > 0 } api ? api : "http://127.0.0.1:5080";
        var streamingUrl = Environment.GetEnvironmentVariable("FENVAREX_STREAMING_URL") is { Length: > 0 } streaming ? streaming : "http://127.0.0.1:5081";
        // The mock server (FENVAREX_MOCKSERVER_URL) is served beside the API when it names another address.
        if (Environment.GetEnvironmentVariable("FENVAREX_MOCKSERVER_URL") is { Length: > 0 } mock && mock.TrimEnd('/') != apiUrl.TrimEnd('/'))
            apiUrl += ";" + mock;
        await using var backend = await Backend.Start(apiUrl, streamingUrl);
        Console.WriteLine($"backend: REST API on {backend.ApiAddress}, streaming on {backend.StreamingAddress}; users: {string.Join(", ", backend.Store.Seed.Users.Select(u => u.Name))}");
        await backend.WaitForShutdown();
    }
}
