/*
 * Prepares the close-positions view model from the position ids in its navigation parameter. Each
 * id is resolved through the open positions pool. Ids with no open position are dropped. Setup
 * continues only if every resolved position belongs to one market. The positions are then wrapped
 * in an aggregate, which drives the read-only direction selector and the choice of command
 * builder. Knockout markets get extra setup: an up/down selector with a fixed direction and, for
 * certain markets, a minimum-size hint.
 */
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Converters.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Selectors;
using FenvaRex.Mobile.Core.ViewModels.Positions;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.Actions.Positions;

[ManualIoCRegistration]
public class InitializeClosePositionsViewModelAction : GuardedDataContextAction<IClosePositionViewModel>, IInitializeClosePositionsViewModelAction
{
    private readonly IPositionsAggregateFactory _positionsAggregateFactory;
    private readonly ICommandBuilderFactory _commandBuilderFactory;
    private readonly IMarketPOFactory _marketPOFactory;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly IInterestingItemsRepository _interestingItemsRepository;
    private readonly IQuantityToLotsStringConverter _quantityToLotsStringConverter;
    private readonly IOpenPositionsPool _openPositionsPool;

    public InitializeClosePositionsViewModelAction(
        IPositionsAggregateFactory positionsAggregateFactory,
        ICommandBuilderFactory commandBuilderFactory,
        IMarketPOFactory marketPOFactory,
        IFormattedDecimalFactory formattedDecimalFactory,
        IInterestingItemsRepository interestingItemsRepository,
        IQuantityToLotsStringConverter quantityToLotsStringConverter,
        IOpenPositionsPool openPositionsPool)
    {
        _positionsAggregateFactory = positionsAggregateFactory;
        _commandBuilderFactory = commandBuilderFactory;
        _marketPOFactory = marketPOFactory;
        _formattedDecimalFactory = formattedDecimalFactory;
        _interestingItemsRepository = interestingItemsRepository;
        _quantityToLotsStringConverter = quantityToLotsStringConverter;
        _openPositionsPool = openPositionsPool;
    }

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        // get positions
        var positions = new List<IPosition>();
        foreach (long positionId in DataContext.NavigationParameter.PositionToCloseIds)
        {
            // The property pattern matches only a non-null result, so unknown or already closed
            // ids are skipped silently.
            if (await _openPositionsPool.GetPosition(positionId) is { } position)
            {
                positions.Add(position);
            }
        }

        // This guard also stops an empty list, because grouping zero positions gives zero groups,
        // not one. That keeps the First() call below from running on an empty list.
        if (!PositionsHaveSameMarket(positions))
        {
            return;
        }

        IMarketPO marketPo = await _marketPOFactory.Create(positions.First().Market.Id);

        // populate PositionsAggregate
        DataContext.PositionsAggregate = _positionsAggregateFactory.Create(positions);
        DataContext.MarketPO = marketPo;
        // The close trade's direction: opposite to the positions'.
        DataContext.MarketDirectionSelection = new MarketDirectionSelectionPO(Schemes.Selectors.MarketDirectionSelector.CiMarketDirectionSegmentedControlSchemes.TradeTicket,
            null, null, true, DataContext.PositionsAggregate.CloseOrderDirection, isReadOnly: true);
        // Positions all in one direction use the same-direction builder; a mix of buy and sell
        // positions uses the multi-direction builder.
        DataContext.ClosePositionCommandBuilder = DataContext.PositionsAggregate.IsOneDirection
            ? _commandBuilderFactory.Get<ICloseSameDirectionPositionsCommandBuilder>()
            : _commandBuilderFactory.Get<ICloseMultiDirectionPositionsCommandBuilder>();

        // This runs after PositionsAggregate is assigned, because PrepareKnockout reads the market
        // from it.
        if (marketPo.Market.IsKnockout)
        {
            PrepareKnockout(marketPo);
        }
    }

    /// <summary>
    /// Sets up the knockout up/down selector with no button commands. A down knockout market shows
    /// Sell, and any other market shows Buy. Its buttons are enabled only in the Normal,
    /// KnockoutMmol and KnockoutPts states. A hint message is added only when the ShowKOtext item
    /// is true and the market is a Japan knockout FX market.
    /// </summary>
    private void PrepareKnockout(IMarketPO marketPo)
    {
        Direction direction = DataContext.PositionsAggregate.Market.IsDownKnockoutMarket() ? Direction.Sell : Direction.Buy;

        DataContext.KnockoutUpDownMarketSelection = new KnockoutUpDownMarketSelectionPO(
            Schemes.Selectors.MarketDirectionSelector.CiMarketDirectionSegmentedControlSchemes.KnockoutMarket,
            buyButtonCommand: null, sellButtonCommand: null, isSpreadVisible: false, direction: direction)
        {
            AcceptedStatesForEnabledButtons = new[]{
                MarketStatusSummary.Normal,
                MarketStatusSummary.KnockoutMmol,
                MarketStatusSummary.KnockoutPts
            }
        };

        if (!_interestingItemsRepository.GetItemAsBool("ShowKOtext") || !marketPo.Market.IsJapanKnockoutFXMarket())
        {
            return;
        }
        // The hint assumes WebMinSize has a value for these markets. The format gets two
        // arguments: the minimum size truncated to the market's quantity decimal places, then the
        // same size converted to a lots string.
        string lots = _quantityToLotsStringConverter.Convert(marketPo.Market.WebMinSize!.Value);
        DataContext.KnockoutHintMessage = string.Format(LocalizationProvider["KnockoutMinimumFormat"],
            marketPo.Market.WebMinSize!.Value
                .TruncateWithSpecifiedDecimalPlaces(marketPo.Market.QuantityDecimalPlaces)
                .FromDecimalToString(),
            lots);
    }

    /// <summary>
    /// Markets are compared by Id. For positions in markets A, A and B there are two groups, so the
    /// result is false.
    /// </summary>
    private static bool PositionsHaveSameMarket(IList<IPosition> positions)
    {
        return positions.GroupBy(x => x.Market.Id).Count() == 1;
    }
}
