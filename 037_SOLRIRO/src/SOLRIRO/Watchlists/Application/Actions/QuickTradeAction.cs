/*
 * Places a quick trade for a market presentation object and reports the outcome back to it.
 * Execute gets the current market price and puts it in a parameter together with the object's
 * market, direction, quantity and price adjustment. It then marks the object in progress and runs
 * the nested place action through its guarded entry point. The outcome is read afterwards from
 * that same parameter object, so the nested action has to fill in its success flag, price or error
 * before it returns.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Trading.Contract.Actions;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using System.Threading.Tasks;
using System.Threading;

namespace SOLRIRO.Watchlists.Application.Actions;

public class QuickTradeAction : GuardedAction<IQuickTradeMarketPO>, IQuickTradeAction
{
    private readonly IPlaceQuickTradeAction _placeQuickTradeAction;
    private readonly IMarketPriceObserver _marketPriceObserver;

    public QuickTradeAction(
        IPlaceQuickTradeAction placeQuickTradeAction,
        IMarketPriceObserver marketPriceObserver)
    {
        _placeQuickTradeAction = placeQuickTradeAction;
        _marketPriceObserver = marketPriceObserver;
    }

    /// <summary>
    /// Passes the attached source on to the nested place action, so both actions work with the same
    /// action source.
    /// </summary>
    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        _placeQuickTradeAction.AttachActionSource(actionSource);
    }

    protected override async Task Execute(IQuickTradeMarketPO quickTradeMarketPO,  CancellationToken cancellationToken = default)
    {
        var marketPrice = await _marketPriceObserver.GetMarketPrice(quickTradeMarketPO.Id);

        var placeQuickTradeParameter = new IPlaceQuickTradeAction.PlaceQuickTradeParameter(
            quickTradeMarketPO.Market,
            marketPrice,
            quickTradeMarketPO.SelectedDirection,
            quickTradeMarketPO.Quantity,
            quickTradeMarketPO.AdjustPriceValue,
            quickTradeMarketPO);
            
        quickTradeMarketPO.TransactionState = QuickTransactionState.InProgress;

        await _placeQuickTradeAction
            .ExecuteGuarded(placeQuickTradeParameter, cancellationToken)
            .ConfigureAwait(false);
        // The parameter also carries the result: on success the object gets the price from it, and
        // otherwise it gets the error.
        var result = placeQuickTradeParameter;
        if (result.IsSuccess)
        {
            quickTradeMarketPO.OnSuccessfulTransaction(result.Price);
        }
        else
        {
            quickTradeMarketPO.OnFailedTransaction(result.Error);
        }
    }
}
