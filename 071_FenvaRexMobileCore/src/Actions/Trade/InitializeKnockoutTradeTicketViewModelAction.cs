/*
 * Prepares a knockout trade ticket view model from its navigation parameters. It builds the
 * up/down market selector with the requested direction and read-only flag, and builds the
 * open/close price selector for the current market. It then clears any selected knockout level.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Selectors;
using MarketDirectionSelector = FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.Actions.Trade;

[ManualIoCRegistration]
public class InitializeKnockoutTradeTicketViewModelAction(IFormattedDecimalFactory formattedDecimalFactory) : GuardedDataContextAction<IKnockoutTradeTicketViewModel, IKnockoutTradeTicketViewModelParams>,
                                                                                                             IInitializeKnockoutTradeTicketViewModelAction
{
    private readonly IFormattedDecimalFactory _formattedDecimalFactory = formattedDecimalFactory;

    protected override async Task Execute(IKnockoutTradeTicketViewModelParams parameter, CancellationToken cancellationToken = default)
    {
        LoadKnockoutMarketDirectionControl(parameter.Direction, parameter.IsDirectionReadOnly);
        // Clearing the selection here means a later level-list initialisation starts with no
        // previous level to look for.
        DataContext.SelectedKnockoutLevel = null;
    }

    private void LoadKnockoutMarketDirectionControl(Direction direction, bool isDirectionReadOnly)
    {
        // The same ChangeKnockoutMarketCommand is passed for both command slots, so either segment
        // runs one handler.
        DataContext.KnockoutUpDownMarketSelectionPO = new KnockoutUpDownMarketSelectionPO(
            MarketDirectionSelector.CiMarketDirectionSegmentedControlSchemes.KnockoutMarket,
            DataContext.ChangeKnockoutMarketCommand,
            DataContext.ChangeKnockoutMarketCommand,
            true,
            direction,
            false,
            isDirectionReadOnly)
        {
            AcceptedStatesForEnabledButtons = [MarketStatusSummary.Closed, MarketStatusSummary.Tradable, MarketStatusSummary.Suspended]
        };

        DataContext.KnockoutOpenClosePriceSelectionPO = new KnockoutOpenClosePriceSelectionPO(
            DataContext.Market,
            _formattedDecimalFactory,
            Direction.Buy
        );
    }
}
