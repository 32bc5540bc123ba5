using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using MvvmCross.Commands;
using MapsterMapper;
using SOLRIRO.Markets.Contracts.Models.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;
using SOLRIRO.Portfolio.Contracts.Observers;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions;

public class PositionsAggregatePO : POBase, IPositionsAggregatePO
{
    private readonly IMarketPriceObserver _marketPriceObserver;
    private readonly IPnLObserver _pnLObserver;
    private IDisposable _lsSubscriptions;
    private IPositionsAggregate _positionsAggregate;
    private IReadOnlyList<IPositionPO> _positions;
    private FormattedText _currentPriceFormatted;
    private MarketStatusSummary _marketStatusSummary;
    private readonly ProfitAndLossFormattedText _profitAndLoss;
    private bool _expanded;
    private bool _subscribed;
    private readonly IMvxCommand<IMarket> _openPositionMenuCommand;
    private readonly IMvxCommand<IPositionBase> _closeAggregatePositionsCommand;
    private readonly IMvxAsyncCommand<IPositionBase> _quickCloseAggregatePositionsCommand;
    private readonly IMvxCommand<IPositionsAggregate> _navigateToPositionCommand;

    public PositionsAggregatePO(
        IPositionsAggregate positionsAggregate,
        IMapper mapper,
        IMarketPriceObserver marketPriceObserver,
        IPnLObserver pnLObserver)
    {
        _marketPriceObserver = marketPriceObserver;
        _pnLObserver = pnLObserver;
        PositionsAggregate = positionsAggregate;
        Positions = mapper
            .Map<IList<IPositionPO>>(positionsAggregate.Positions)
            .OrderBy(x => x.CreatedAt)
            .ToList();
        Positions.Last().IsLastPosition = true;
        CollapsingItem = new PositionCollapsingItemPO(this);
        ProfitAndLoss = ProfitAndLossFormattedText.Create(
            null,
            LabelStyle.PosLossProfitLarge,
            LabelStyle.NegLossProfitLarge,
            ProfitAndLossState.Standard,
            LocalizationProvider[nameof(AppString.PnL)],
            LocalizationProvider[nameof(AppString.Waiting)]
        );
    }

    #region Properties

    public IPositionsAggregate PositionsAggregate
    {
        get => _positionsAggregate;
        private set
        {
            if (Equals(_positionsAggregate, value))
                return;
            _positionsAggregate = value;

            RaisePropertyChanged(() => MarketName);
            RaisePropertyChanged(() => MarketId);
            RaisePropertyChanged(() => TradesCount);
            RaisePropertyChanged(() => TransactionDetails);
            RaisePropertyChanged(() => PositionsAggregate);
        }
    }

    public string MarketName => PositionsAggregate.Market.IsKnockout ? Positions?.FirstOrDefault()
        ?.MarketName : PositionsAggregate.Market.Name;

    public FormattedText FormattedTextMarketName => Positions?.FirstOrDefault()?.FormattedTextMarketName;

    public MarketId MarketId => PositionsAggregate.Market.Id;

    public IReadOnlyList<IPositionPO> Positions
    {
        get => _positions;
        private set
        {
            if (Equals(_positions, value))
                return;
            _positions = value;

            RaisePropertyChanged(() => MarketName);
            RaisePropertyChanged(() => FormattedTextMarketName);
            RaisePropertyChanged(() => OrderIds);
            RaisePropertyChanged(() => LimitShortText);
            RaisePropertyChanged(() => StopShortText);
            RaisePropertyChanged(() => LimitState);
            RaisePropertyChanged(() => StopState);
            RaisePropertyChanged(() => FormattedLimit);
            RaisePropertyChanged(() => FormattedStop);
            RaisePropertyChanged(() => IsTakeProfitAndStopLossVisible);
            RaisePropertyChanged(() => Positions);
        }
    }

    public int TradesCount => PositionsAggregate.Positions.Count;

    public FormattedText CurrentPriceFormatted
    {
        get => _currentPriceFormatted;
        private set
        {
            if (Equals(_currentPriceFormatted, value))
                return;
            _currentPriceFormatted = value;
            RaisePropertyChanged(() => CurrentPriceFormatted);
        }
    }

    public IPositionCollapsingItemPO CollapsingItem { get; }
    
    public MarketStatusSummary MarketStatusSummary 
    { 
        get => _marketStatusSummary; 
        private set
        {
            if (_marketStatusSummary == value)
                return;
            
            _marketStatusSummary = value;
            
            RaisePropertyChanged(() => MarketStatusSummary);
        }
    }

    public ProfitAndLossFormattedText ProfitAndLoss
    {
        get => _profitAndLoss;
        init
        {
            if (Equals(_profitAndLoss, value))
                return;

            _profitAndLoss = value;

            RaisePropertyChanged(() => ProfitAndLoss);
        }
    }

    public IReadOnlyList<long> OrderIds => Positions.Select(s => s.OrderId).ToList().AsReadOnly();

    public bool Expanded
    {
        get => _expanded;
        set
        {
            if (_expanded == value)
                return;
            
            _expanded = value;
            
            RaisePropertyChanged(() => Expanded);
        }
    }

    public bool Subscribed
    {
        get => _subscribed;
        private set
        {
            if (_subscribed == value)
                return;
            
            _subscribed = value;
            
            RaisePropertyChanged(() => Subscribed);
        }
    }

    public IMvxCommand<IMarket> OpenPositionMenuCommand
    {
        get => _openPositionMenuCommand;
        init
        {
            if (Equals(_openPositionMenuCommand, value))
                return;

            _openPositionMenuCommand = value;

            RaisePropertyChanged(() => OpenPositionMenuCommand);
        }
    }
    
    public IMvxCommand<IPositionBase> CloseAggregatePositionsCommand
    {
        get => _closeAggregatePositionsCommand;
        init
        {
            if (Equals(_closeAggregatePositionsCommand, value))
                return;

            _closeAggregatePositionsCommand = value;

            RaisePropertyChanged(() => CloseAggregatePositionsCommand);
        }
    }
    
    public IMvxAsyncCommand<IPositionBase> QuickCloseAggregatePositionsCommand
    {
        get => _quickCloseAggregatePositionsCommand;
        init
        {
            if (Equals(_quickCloseAggregatePositionsCommand, value))
                return;

            _quickCloseAggregatePositionsCommand = value;

            RaisePropertyChanged(() => QuickCloseAggregatePositionsCommand);
        }
    }
    
    public IMvxCommand<IPositionsAggregate> NavigateToPositionCommand
    {
        get => _navigateToPositionCommand;
        init
        {
            if (Equals(_navigateToPositionCommand, value))
                return;

            _navigateToPositionCommand = value;

            RaisePropertyChanged(() => NavigateToPositionCommand);
        }
    }
    
    private IMvxCommand _swipeStartedCommand;
    public IMvxCommand SwipeStartedCommand
    {
        get => _swipeStartedCommand;
        set
        {
            if (Equals(_swipeStartedCommand, value))
                return;

            _swipeStartedCommand = value;

            RaisePropertyChanged(() => SwipeStartedCommand);
        }
    }

    public string LimitShortText => Positions?.FirstOrDefault()?.LimitShortText;

    public string StopShortText => Positions?.FirstOrDefault()?.StopShortText;

    public LimitStopState LimitState => Positions?.FirstOrDefault()?.LimitState ?? LimitStopState.None;

    public LimitStopState StopState => Positions?.FirstOrDefault()?.StopState ?? LimitStopState.None;

    public FormattedText FormattedLimit => Positions?.FirstOrDefault()?.FormattedLimit;

    public FormattedText FormattedStop => Positions?.FirstOrDefault()?.FormattedStop;

    public ITransactionDetails TransactionDetails => CreateTransactionDetails();
    
    public bool IsTakeProfitAndStopLossVisible => Positions?.FirstOrDefault()?.IsTakeProfitAndStopLossVisible
                                                  ?? false;

    #endregion

    #region Public methods

    public void UpdateItem(IPositionsAggregatePO newItem)
    {
        var needToResubscribe = Subscribed;

        Unsubscribe();

        PositionsAggregate = newItem.PositionsAggregate;
        UpdatePositions(newItem.Positions);
        Expanded = newItem.Expanded;

        if (needToResubscribe)
            Subscribe();

        RaiseAllPropertiesChanged();
    }
    
    public void Subscribe()
    {
        if (Subscribed)
            return;

        Subscribed = true;

        _lsSubscriptions = new CompositeDisposable
        {
            _marketPriceObserver.GetMarketPriceObservable(PositionsAggregate.Market.Id)
                .Subscribe(OnMarketPriceChanged),
            _pnLObserver.GetPnLObservable(PositionsAggregate.Positions)
                .Subscribe(OnPnLChanged)
        };
    }
    
    public void Unsubscribe()
    {
        if (!Subscribed)
            return;

        Subscribed = false;

        _lsSubscriptions?.Dispose();
    }

    #endregion

    #region Private methods

    private void UpdatePositions(IReadOnlyList<IPositionPO> positions)
    {
        if (Positions == positions)
            return;

        if (Positions is null || !Positions.Any())
        {
            Positions = positions;
            return;
        }

        var cachedPositions = Positions.ToList();

        foreach (var newPosition in positions)
        {
            var oldPosition = cachedPositions.FirstOrDefault(p => p.OrderId == newPosition.OrderId);
            if (oldPosition == null)
            {
                cachedPositions.Add(newPosition);
                continue;
            }

            oldPosition.UpdateItem(newPosition);
        }

        Positions = cachedPositions
            .Where(cachedPO => positions.Any(newPO => cachedPO.OrderId == newPO.OrderId))
            .OrderBy(x => x.CreatedAt)
            .ToList();
    }

    private void OnMarketPriceChanged(MarketPrice marketPrice)
    {
        PositionsAggregate.Market.UpdateMarketPrice(marketPrice);
        
        MarketStatusSummary = marketPrice.MarketStatusSummary;
        
        var currentPrice = PositionsAggregate.GetCurrentPrice(marketPrice);
        CurrentPriceFormatted = currentPrice.GetFormattedTextWithSuperscript(LabelStyle.FormattedValuePosLoss, null, MarketStatusSummary);
        
        RaisePropertyChanged(() => CurrentPriceFormatted);
    }

    private void OnPnLChanged(Money pnl)
    {
        ProfitAndLoss.UpdateProfitAndLoss(pnl, LocalizationProvider[nameof(AppString.PnL)]);
        RaisePropertyChanged(() => ProfitAndLoss);
    }

    private ITransactionDetails CreateTransactionDetails()
    {
        return new TransactionDetails(
            LocalizationProvider[PositionsAggregate.OrderDirection.ToString()],
            PositionsAggregate.OrderDirection,
            PositionsAggregate.Quantity,
            PositionsAggregate.OpenPrice);
    }

    #endregion
}
