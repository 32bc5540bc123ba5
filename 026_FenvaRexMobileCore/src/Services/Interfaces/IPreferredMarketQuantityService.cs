/*
 * Asynchronous store of a preferred trade quantity for each market id: read and save one quantity
 * by market, plus Initialize and Invalidate, which take no market id.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IPreferredMarketQuantityService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<decimal> GetQuantityForMarket(int marketId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task SaveQuantityForMarket(int marketId, decimal quantity);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task Invalidate();

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task Initialize();
    }
}
