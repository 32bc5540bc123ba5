/*
 * Contract for closing a position asynchronously, which yields the resulting trade order.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces
{
    public interface IPositionRepository
    {
        Task<ITradeOrder> ClosePosition(ClosePositionRequest request);
    }
}
