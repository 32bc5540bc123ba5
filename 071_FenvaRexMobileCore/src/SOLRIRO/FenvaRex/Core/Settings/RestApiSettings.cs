using System;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Core.Settings;

/// <summary>
/// Base addresses of the REST servers, read from environment variables: FENVAREX_API_URL names the trading API server
/// and is the default of every other root, which has its own override (FENVAREX_ONBOARDING_URL, FENVAREX_RECIPIENT_URL,
/// FENVAREX_STATIC_URL, FENVAREX_MOCKSERVER_URL). Unset, everything points at http://127.0.0.1:5080.
/// </summary>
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
        var address = Read(Variables[root]) ?? Read(ApiUrlVariable) ?? DefaultBaseAddress;
        return new Uri(address, UriKind.Absolute);
    }

    private static string Read(string variable)
    {
        var value = Environment.GetEnvironmentVariable(variable);
        return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
    }
}
