/*
 * Declares how trade responses are handled: a Try-pattern check that outputs an error presentation
 * object, and an asynchronous save of a successful result for a market and state.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface ITradeResponseService
    {
        bool TryGetResponseError(ITradeOrder response, OrderType type, out ITradeErrorPO error);
        Task SaveSuccessfulResult(ITradeOrder response, decimal? originalTradeQuantity, MarketId marketId, State state);
    }
}
