/*
 * Loads and saves per-market chart settings as strings, caches settings after login, and compares
 * a new layout with the original.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Charts.Interfaces
{
    public interface IChartSettingsService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<string> GetChartSettings(int marketId);
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task SaveChartSettingsByMarketId(int marketId, string settings);
                 
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task CacheChartSettingsAfterLogin();
        
        /// <summary>
        /// Synchronous string comparison with no market id, so it works on layouts already loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsNewLayoutTheSameAsOriginal(string newLayout, string originalLayout);
    }
}
