/*
 * Declares a holder for a market and its knockout levels, kept as an observable collection of
 * presentation objects, along with the selected level.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface IKnockoutLevelsListHolder
    {
        public ICiObservableCollection<IKnockoutLevelPO> KnockoutLevels { get; set; }
        public IKnockoutLevelPO SelectedKnockoutLevel { get; set; }

        public IMarket Market { get; set; }
    }
}
