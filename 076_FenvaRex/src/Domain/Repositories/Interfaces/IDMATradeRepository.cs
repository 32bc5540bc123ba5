/*
 * Places a trade request and returns the resulting trade order asynchronously.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IDMATradeRepository
{
    Task<ITradeOrder> PlaceTrade(ITradeRequest tradeRequest);
}
