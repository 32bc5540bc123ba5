using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using SOLRIRO.FenvaRex.Endpoints.Preferences;
using SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.PreferencesRefitInternalGenerated;

#pragma warning disable
namespace Refit.Implementation
{
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [Obfuscation(Exclude = true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    static partial class Generated
    {
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        partial class SOLRIROFenvaRexEndpointsPreferencesIPreferencesEndpoint : IPreferencesEndpoint
        {
            readonly HttpClient httpClient;
            readonly IRequestBuilder requestBuilder;
            public HttpClient Client { [MethodImpl(MethodImplOptions.NoInlining)]get; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsPreferencesIPreferencesEndpoint(HttpClient client, IRequestBuilder requestBuilder)
            {
            }
        }
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.Preferences.DTO
{
    public class PreferenceDTO
    {
        string preferenceKey;
        string preferenceValue;
        public string Key { [MethodImpl(MethodImplOptions.NoInlining)]set {}}
        public string Value { [MethodImpl(MethodImplOptions.NoInlining)]set {}}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreferenceDTO()
        {
        }
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response
{
    public class PreferencesCollectionDTO
    {
        System.Collections.Generic.IList<SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.PreferenceDTO> preferences;
        public System.Collections.Generic.IList<SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.PreferenceDTO> Preferences { [MethodImpl(MethodImplOptions.NoInlining)]set {}}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreferencesCollectionDTO()
        {
        }
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Request
{
    public class SavePreferenceDTO
    {
        System.Collections.Generic.IList<SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.PreferenceDTO> preferences;
        System.Collections.Generic.IList<SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.PreferenceDTO> Preferences { [MethodImpl(MethodImplOptions.NoInlining)]set {}}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SavePreferenceDTO()
        {
        }
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.Preferences
{
    public interface IPreferencesEndpoint
    {
        [Get("/tradingapi/v2/preference")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<PreferencesCollectionDTO> Get(CancellationToken ct = default(CancellationToken), params string[] preferences);
        [Delete("/tradingapi/v2/preference")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task Delete(CancellationToken ct = default(CancellationToken), params string[] preferences);
        [Post("/tradingapi/v2/preference/save")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task Save(PreferencesCollectionDTO preferencesCollectionDTO, CancellationToken ct = default(CancellationToken));
    }
}
