/*
 * Contract for builders of a command that navigates to TViewModel without a parameter.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Commands.Common.Interfaces
{
    public interface INavigateToViewModelCommandBuilder<TViewModel> : IAsyncGuardedCommandBuilder
        where TViewModel : IMvxViewModel
    {
    }
}
