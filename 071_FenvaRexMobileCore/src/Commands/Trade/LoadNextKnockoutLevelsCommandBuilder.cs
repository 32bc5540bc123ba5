/*
 * Loads further knockout levels for the levels view model's market and appends them to the list it
 * already shows. IsLoadingMoreItems is raised while the request runs. The action gets the
 * currently loaded levels together with the market.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.ActionsParameters;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    [ManualIoCRegistration]
    public class LoadNextKnockoutLevelsCommandBuilder : AsyncGuardedDataContextCommandBuilder<IKnockoutLevelsViewModel>, ILoadNextKnockoutLevelsCommandBuilder
    {
        private readonly ILoadNextKnockoutLevelsAction _loadNextKnockoutLevelsAction;

        public LoadNextKnockoutLevelsCommandBuilder(ILoadNextKnockoutLevelsAction loadNextKnockoutLevelsAction)
        {
            _loadNextKnockoutLevelsAction = loadNextKnockoutLevelsAction;
        }

        /// <summary>
        /// Forwards the action source attached to this command to the load action, so both report
        /// under the same source.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);

            _loadNextKnockoutLevelsAction.AttachActionSource(actionSource);
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default(CancellationToken))
        {
            DataContext.IsLoadingMoreItems = true;

            // Passes the list that is already loaded along with the market.
            var actionParams = new LoadNextKnockoutLevelsActionParam
            {
                KnockoutLevels = DataContext.KnockoutLevels,
                Market = DataContext.Market
            };


            var knockoutLevels = await _loadNextKnockoutLevelsAction.ExecuteGuarded(actionParams);

            // An empty result leaves the existing list untouched.
            if (knockoutLevels.Any())
            {
                DataContext.KnockoutLevels.AddRange(knockoutLevels);
            }

            DataContext.IsLoadingMoreItems = false;
        }
    }
}
