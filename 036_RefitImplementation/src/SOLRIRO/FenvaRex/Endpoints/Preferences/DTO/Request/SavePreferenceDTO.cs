/*
 * Request-side wrapper around a list of preference DTOs; the endpoint shown here does not take
 * this type.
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

namespace SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Request
{
    public class SavePreferenceDTO
    {
        System.Collections.Generic.IList<SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.PreferenceDTO> preferences;
        System.Collections.Generic.IList<SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.PreferenceDTO> Preferences { get; set; }
        /// <summary>
        /// The parameterless constructor leaves the list null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SavePreferenceDTO()
        {
        }
    }
}
