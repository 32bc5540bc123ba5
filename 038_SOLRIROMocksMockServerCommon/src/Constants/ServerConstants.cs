/*
 * Builds the mock server's base URL from a fixed scheme, host and port.
 */
namespace SOLRIRO.Mocks.MockServer.Common.Constants
{
    public static class ServerConstants
    {
        private const string LocalIp = "10.246.8.58";
        private const string ServerScheme = "https";
        private const string ServerPort = "5001";

        public static string ServerUrl => $"{ServerScheme}://{LocalIp}:{ServerPort}";
    }    
}
