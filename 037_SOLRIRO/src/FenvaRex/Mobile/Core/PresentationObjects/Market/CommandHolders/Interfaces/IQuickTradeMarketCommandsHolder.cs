/*
 * Commands a quick-trade market binds to: the trade action, an asynchronous quantity change that
 * takes the market, and an asynchronous NIGO message shown when needed.
 */
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces
{
    public interface IQuickTradeMarketCommandsHolder : IMarketPOCommandsHolder
    {
        IQuickTradeAction QuickTradeAction { get; }
        IMvxAsyncCommand<IQuickTradeMarketPO> ChangeQuantityCommand { get; }
        IMvxAsyncCommand ShowNIGOMessageIfNeededCommand { get; }
    }
}
