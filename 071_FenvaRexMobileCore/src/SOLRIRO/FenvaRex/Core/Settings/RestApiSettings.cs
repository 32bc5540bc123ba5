/*
 * Resolves each API root's base address from environment variables. It first tries the root's own
 * variable, then the trading API variable, then a fixed local address.
 */
using System;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Core.Settings
{
    public class RestApiSettings : IRestApiSettings
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:5080";
        public const string ApiUrlVariable = "FENVAREX_API_URL";

        private static readonly IReadOnlyDictionary<ApiRoot, string> Variables = new Dictionary<ApiRoot, string>
        {
            [ApiRoot.TradingApi] = ApiUrlVariable,
            [ApiRoot.Onboarding] = "FENVAREX_ONBOARDING_URL",
            [ApiRoot.RecipientRegistration] = "FENVAREX_RECIPIENT_URL",
            [ApiRoot.StaticFiles] = "FENVAREX_STATIC_URL",
            [ApiRoot.MockServer] = "FENVAREX_MOCKSERVER_URL",
        };

        public Uri GetBaseAddress(ApiRoot root)
        {
            // For example, for Onboarding with FENVAREX_ONBOARDING_URL blank and FENVAREX_API_URL
            // unset, the result is DefaultBaseAddress.
            var address = Read(Variables[root]) ?? Read(ApiUrlVariable) ?? DefaultBaseAddress;
            // Throws UriFormatException if the chosen value is not an absolute URI.
            return new Uri(address, UriKind.Absolute);
        }

        private static string Read(string variable)
        {
            var value = Environment.GetEnvironmentVariable(variable);
            // A whitespace-only value counts as unset, so resolution falls through to the next
            // source.
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }
    }
}
