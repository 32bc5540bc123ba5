/*
 * Prepares a transaction ticket for the market given as the command parameter. It reads the latest
 * market price, picks the opening direction and, for ticket view models on knockout markets, loads
 * a knockout sub-ticket. It then prepares and initializes the trade and order view models with one
 * shared parameter set, selects the segment from the navigation parameter and marks the view
 * models as initialized. The knockout sub-ticket is loaded before the trade and order view models
 * are prepared.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using JetBrains.Annotations;
using MvvmCross.ViewModels;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Commands.Trade;

[ManualIoCRegistration]
public class TransactionViewModelPrepareCommandBuilder : AsyncGuardedDataContextCommandBuilder<ITradeTicketViewModelBase, IMarket>, ITransactionViewModelPrepareCommandBuilder
{
    private readonly IMvxViewModelLoader _viewModelLoader;
    private readonly IMarketPriceObserver _marketPriceObserver;

    public TransactionViewModelPrepareCommandBuilder(IMvxViewModelLoader viewModelLoader, IMarketPriceObserver marketPriceObserver)
    {
        _viewModelLoader = viewModelLoader;
        _marketPriceObserver = marketPriceObserver;
    }

    protected override async Task ExecuteCommandAction(IMarket market, CancellationToken cancellationToken = default)
    {
        var latestPrice =  await _marketPriceObserver.GetMarketPrice(market.Id);
        // While the price is being amended the ticket opens on a buy that cannot be switched.
        var isAmendingPrice = latestPrice?.MarketStatusSummary == MarketStatusSummary.Amending;
        // A null latest price counts as not amending. Otherwise the market's segmented-control
        // helper picks the direction, with Buy given as the default.
        var direction = isAmendingPrice ? Direction.Buy : market.GetDirectionForSegmentedControl(Direction.Buy);
        LoadKnockoutTradeTicketViewModel(market, direction, isAmendingPrice);
        await PrepareTransactionViewModels(market);
    }

    private async Task PrepareTransactionViewModels(IMarket market)
    {
        var isMini = DataContext is IMiniTradeTicketViewModel;
        // For example, a knockout market on a mini ticket yields MiniKnockoutTerm, while a
        // non-knockout market on a full ticket yields Full.
        var ticketType = market.IsKnockout
            ? isMini ? TradeTicketType.MiniKnockoutTerm : TradeTicketType.FullKnockoutTerm
            : isMini ? TradeTicketType.Mini : TradeTicketType.Full;
        var parameters = new TradeOrderPrepareParams(market, DataContext.NavigationParameter, ticketType);
        // Both view models receive the same parameters object and are both prepared before either
        // is initialized. Initialization then runs in sequence, trade first.
        DataContext.TradeViewModel.Prepare(parameters);
        DataContext.OrderViewModel.Prepare(parameters);
        await DataContext.TradeViewModel.Initialize();
        await DataContext.OrderViewModel.Initialize();

        DataContext.CurrentSegment = DataContext.NavigationParameter.TransactionGeneralType;
        // The flag is set only after both initializations finish, so it stays unset if either one
        // throws.
        DataContext.AreViewModelsInitialized = true;
    }

    private void LoadKnockoutTradeTicketViewModel(IMarket market, Direction direction, bool isDirectionReadOnly)
    {
        // Data contexts that are not ITradeTicketViewModel, and markets that are not knockout,
        // leave KnockoutTradeTicketViewModel untouched.
        if (DataContext is not ITradeTicketViewModel tradeTicketViewModel) return;

        if (!market.IsKnockout) return;

        var knockoutTradeTicketViewModelParams = new KnockoutTradeTicketViewModelParams(tradeTicketViewModel.ChangeKnockoutMarketCommand, market, direction, isDirectionReadOnly);
        var knockoutTradeTicketViewModel = _viewModelLoader.LoadViewModel<IKnockoutTradeTicketViewModelParams>(new MvxViewModelRequest<IKnockoutTradeTicketViewModel>(), knockoutTradeTicketViewModelParams, null, null);

        // If the loaded view model does not implement IKnockoutTradeTicketViewModel, the as-cast
        // assigns null.
        tradeTicketViewModel.KnockoutTradeTicketViewModel = knockoutTradeTicketViewModel as IKnockoutTradeTicketViewModel;
    }
}
