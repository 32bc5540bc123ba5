/*
 * Menu items whose command navigates to a view model type through the MvvmCross navigation
 * service. The one-type-argument item navigates with no parameter. The two-type-argument item
 * passes NavigationParameter. Its constructor runs the base constructor, which sets ActionCommand,
 * and then replaces ActionCommand with a command bound to its own private NavigateAsync.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.PresentationObjects.UILibrary.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using JetBrains.Annotations;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Common.Menu
{
    public class NavigationMenuItem<TViewModel> : PresentationObjects.Menu.MenuItemPO where TViewModel : IMvxViewModel, IViewModelBase
    {
        protected readonly IMvxNavigationService NavigationService;

        public NavigationMenuItem(IMvxNavigationService navigationService, string iconPath = "", string automationId = "", bool isBold = false, IBadgePO badge = null)
            : base(automationId)
        {
            // Fails at construction with a null service, rather than later when the command runs.
            NavigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
            IconPath = iconPath;
            IsBold = isBold;
            BadgePO = badge;
            ActionCommand = new MvxAsyncCommand(NavigateAsync);
        }

        [MustUseReturnValue]
        private async Task NavigateAsync()
        {
            await NavigationService.Navigate<TViewModel>();
        }
    }

    public class NavigationMenuItem<TViewModel, TParameter> : NavigationMenuItem<TViewModel> where TViewModel : IViewModelBase<TParameter>
        where TParameter : class
    {
        private TParameter _navigationParameter;

        public NavigationMenuItem(IMvxNavigationService navigationService, string iconPath = "", string automationId = "", bool isBold = false, IBadgePO badge = null)
            : base(navigationService, iconPath, automationId, isBold, badge)
        {
            // Overwrites the command set by the base constructor; without it, the item would
            // navigate without its parameter.
            ActionCommand = new MvxAsyncCommand(NavigateAsync);
        }

        /// <summary>
        /// Read when the command runs, so it can be set or changed after construction. Because
        /// TParameter is constrained to class, the != compares references, so only a different
        /// instance raises PropertyChanged.
        /// </summary>
        public TParameter NavigationParameter
        {
            get => _navigationParameter;
            set
            {
                if (_navigationParameter != value)
                {
                    _navigationParameter = value;
                    RaisePropertyChanged();
                }
            }
        }

        [MustUseReturnValue]
        private async Task NavigateAsync()
        {
            // Passes NavigationParameter as it is at execution time, including null if it was
            // never set.
            await NavigationService.Navigate<TViewModel, TParameter>(NavigationParameter);
        }
    }
}
