/*
 * Declares the knockout levels picker view model: it takes IKnockoutLevelsViewModelParams, returns
 * IKnockoutLevelsViewModelResult, and adds loading more items and a done command.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IKnockoutLevelsViewModel : IResultViewModelBase<
                IKnockoutLevelsViewModelParams, IKnockoutLevelsViewModelResult>, IMvxViewModel<IKnockoutLevelsViewModelParams>, IKnockoutLevelsListHolder
    {
        /// <summary>
        /// The new modifier redeclares the holder's members, so these declarations hide the
        /// inherited ones on this interface.
        /// </summary>
        new ICiObservableCollection<IKnockoutLevelPO> KnockoutLevels { get; set; }
        new IKnockoutLevelPO SelectedKnockoutLevel { get; set; }
        IMvxAsyncCommand LoadMoreItemsCommand { get; }
        bool IsLoadingMoreItems { get; set; }
        IMvxAsyncCommand DoneCommand { get; }
    }
}
