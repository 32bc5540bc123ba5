/*
 * Carries the inputs for the knockout levels screen: the selected level, the market id and the
 * list of levels to choose from. It also carries a callback the caller sets to receive the chosen
 * level.
 */
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class KnockoutLevelsViewModelParams : IKnockoutLevelsViewModelParams
    {
        public KnockoutLevelsViewModelParams(IKnockoutLevelPO selectedKnockoutLevel, MarketId marketId, IList<IKnockoutLevelPO> knockoutLevels)
        {
            SelectedKnockoutLevel = selectedKnockoutLevel;
            MarketId = marketId;
            KnockoutLevels = knockoutLevels;
        }

        public IKnockoutLevelPO SelectedKnockoutLevel { get; }

        public MarketId MarketId { get; }

        public IList<IKnockoutLevelPO> KnockoutLevels { get; }

        /// <summary>
        /// Unlike the other members, this is settable after construction; it stays null until the
        /// caller assigns a handler that receives an IKnockoutLevelsViewModelResult.
        /// </summary>
        public Func<IKnockoutLevelsViewModelResult, Task> OnResult { get; set; }
    }
}
