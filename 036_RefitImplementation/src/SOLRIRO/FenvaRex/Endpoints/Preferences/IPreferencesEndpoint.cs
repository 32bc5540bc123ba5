/*
 * Refit interface for the trading API preferences resource. Get, Delete and Save all use the same
 * base path, and Save posts to its /save sub-path. Each call accepts a cancellation token that can
 * abort the request.
 */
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

namespace SOLRIRO.FenvaRex.Endpoints.Preferences
{
    public interface IPreferencesEndpoint
    {
        /// <summary>
        /// Fetches preferences, naming the wanted keys through the trailing params array.
        /// </summary>
        [Get("/tradingapi/v2/preference")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<PreferencesCollectionDTO> Get(CancellationToken ct = default(CancellationToken), params string[] preferences);
        /// <summary>
        /// Deletes the preferences named in the params array; it returns no data.
        /// </summary>
        [Delete("/tradingapi/v2/preference")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task Delete(CancellationToken ct = default(CancellationToken), params string[] preferences);
        /// <summary>
        /// Sends a full preference collection to the save path.
        /// </summary>
        [Post("/tradingapi/v2/preference/save")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task Save(PreferencesCollectionDTO preferencesCollectionDTO, CancellationToken ct = default(CancellationToken));
    }
}
