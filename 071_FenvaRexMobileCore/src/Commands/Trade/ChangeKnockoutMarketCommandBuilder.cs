/*
 * Swaps the knockout ticket's market with its paired market when the up/down selection's direction
 * differs from the navigation parameter's direction, then rebuilds the surrounding trade ticket
 * around the new market. The price subscription is stopped before the swap and restarted only
 * after the ticket, its trade and order view models and the knockout ticket are prepared again.
 * IsKnockoutLevelInitialized stays false from the start of the switch until the last step.
 * ReinitializeTradeTicket copies the swapped market and direction into the outer ticket, and the
 * two Update methods then realign the knockout ticket's selection objects with the result.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    [ManualIoCRegistration]
    public class ChangeKnockoutMarketCommandBuilder : AsyncGuardedDataContextCommandBuilder<ITradeTicketViewModel>, IChangeKnockoutMarketCommandBuilder
    {
        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default(CancellationToken))
        {
            var knockoutTradeTicketViewModel = DataContext.KnockoutTradeTicketViewModel;

            // Nothing to switch when the selected direction already matches the navigation
            // direction, so the command returns without touching any state.
            if (knockoutTradeTicketViewModel.KnockoutUpDownMarketSelectionPO.Direction == knockoutTradeTicketViewModel.NavigationParameter.Direction)
            {
                return;
            }

            knockoutTradeTicketViewModel.IsKnockoutLevelInitialized = false;

            // Stops price updates for the old market; the subscription is restarted at the end,
            // once DataContext.Market points to the swapped market.
            DataContext.UnsubscribeMarketPrice();

            await SwitchMarketWithPaired(knockoutTradeTicketViewModel);

            // Not awaited, so this reset runs alongside the rest of the switch.
            knockoutTradeTicketViewModel.ResetMarketForKnockoutMinDistance().FireAndForget();

            ReinitializeTradeTicket();

            // Prepares the knockout ticket with the already swapped market and the current
            // selection direction and read-only flag.
            knockoutTradeTicketViewModel.Prepare(new KnockoutTradeTicketViewModelParams(DataContext.ChangeKnockoutMarketCommand, knockoutTradeTicketViewModel.Market, knockoutTradeTicketViewModel.KnockoutUpDownMarketSelectionPO.Direction, knockoutTradeTicketViewModel.KnockoutUpDownMarketSelectionPO.IsReadOnly));
            DataContext.ResetInnerViewModel().FireAndForget();

            DataContext.TradeViewModel.ResetTradeOptionsMarket();

            // Only a simple chart view model is reloaded for the new market; any other chart is
            // left as it is.
            if (DataContext.MarketChartViewModel is IMarketSimpleChartViewModel marketSimpleChartViewModel)
            {
                marketSimpleChartViewModel.TryReloadChart(DataContext.Market).FireAndForget();
            }

            // Awaited so the selection objects below are updated only after the knockout ticket
            // has finished initializing.
            await knockoutTradeTicketViewModel.Initialize();

            UpdateKnockoutUpDownMarketSelectionPO(knockoutTradeTicketViewModel);
            UpdateKnockoutOpenClosePriceSelectionPO(knockoutTradeTicketViewModel);

            DataContext.RefreshPropertiesDependentOnSelectedKnockoutLevel();

            DataContext.SubscribeMarketPrice();

            knockoutTradeTicketViewModel.IsKnockoutLevelInitialized = true;
        }

        /// <summary>
        /// Clears AreViewModelsInitialized while the market, direction and child view models
        /// change, and sets it again only when all of them are prepared.
        /// </summary>
        private void ReinitializeTradeTicket()
        {
            DataContext.AreViewModelsInitialized = false;

            DataContext.Market = DataContext.KnockoutTradeTicketViewModel.Market;
            DataContext.MarketDirectionSelection.Direction = DataContext.KnockoutTradeTicketViewModel.KnockoutUpDownMarketSelectionPO.Direction;
            DataContext.Direction = DataContext.KnockoutTradeTicketViewModel.KnockoutUpDownMarketSelectionPO.Direction;

            // The advanced state hides the switcher and marks the ticket as advanced; otherwise
            // the switcher is shown and IsAdvancedTicket keeps its current value.
            if (DataContext.State == Enums.State.Advanced)
            {
                DataContext.IsSwitcherHidden = true;
                DataContext.IsAdvancedTicket = true;
            }
            else
            {
                DataContext.IsSwitcherHidden = false;
            }

            DataContext.Market = DataContext.KnockoutTradeTicketViewModel.Market;

            // A mini ticket data context gets the mini knockout type; every other one gets the
            // full knockout type.
            TradeTicketType tradeTicketType = DataContext is IMiniTradeTicketViewModel ? TradeTicketType.MiniKnockoutTerm : TradeTicketType.FullKnockoutTerm;
            var tradeOrderPrepareParams = new TradeOrderPrepareParams(DataContext.Market, DataContext.NavigationParameter, tradeTicketType);
            DataContext.TradeViewModel.Prepare(tradeOrderPrepareParams);
            DataContext.OrderViewModel.Prepare(tradeOrderPrepareParams);

            // Raises change notifications after all fields are set, before the ticket is marked
            // initialized again.
            DataContext.NotifyVolatileProperties();

            DataContext.AreViewModelsInitialized = true;
        }

        private void UpdateKnockoutUpDownMarketSelectionPO(IKnockoutTradeTicketViewModel knockoutTradeTicketViewModel)
        {
            knockoutTradeTicketViewModel.KnockoutUpDownMarketSelectionPO.Direction = knockoutTradeTicketViewModel.NavigationParameter.Direction;
            knockoutTradeTicketViewModel.Market = DataContext.Market;
        }

        private void UpdateKnockoutOpenClosePriceSelectionPO(IKnockoutTradeTicketViewModel knockoutTradeTicketViewModel)
        {
            knockoutTradeTicketViewModel.KnockoutOpenClosePriceSelectionPO.SwitchMarket(knockoutTradeTicketViewModel.Market);
        }

        /// <summary>
        /// Waits for the paired market to finish loading, then exchanges both markets in one tuple
        /// assignment; with Market A and PairedMarket B the result is Market B and PairedMarket A,
        /// so a second switch restores the original.
        /// </summary>
        private static async Task SwitchMarketWithPaired(IKnockoutTradeTicketViewModel knockoutTradeTicketViewModel)
        {
            await knockoutTradeTicketViewModel.PairedMarketLoadTaskCompletionSource.Task;
            (knockoutTradeTicketViewModel.Market, knockoutTradeTicketViewModel.PairedMarket) = (knockoutTradeTicketViewModel.PairedMarket, knockoutTradeTicketViewModel.Market);
        }
    }
}
