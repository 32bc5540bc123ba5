/*
 * Takes the user from trade results to the portfolio screen with its open items. On Android it
 * first closes everything in the back-navigation stack. If the current page already belongs to
 * PortfolioViewModel, it loads a PortfolioViewModel through the view model loader and prepares it
 * with the results screen from DataContext instead of navigating. Otherwise, and on every other
 * platform, it navigates to PortfolioViewModel with the same parameters and a
 * ResetNavigationStackBundle.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Platforms;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Commands.TradeConfirmation
{
    public class ViewTransactionResultsCommandBuilder : AsyncGuardedDataContextCommandBuilder<IPortfolioResultsScreen>, IViewTransactionResultsCommandBuilder
    {
        private readonly IMvxNavigationService _navigationService;
        private readonly IBackNavigationService _backNavigationService;
        private readonly INavigationInformationService _navigationInformationService;
        private readonly IMvxViewModelLoader _viewModelLoader;
        private readonly IDeviceInfoService _deviceInfoService;

        public ViewTransactionResultsCommandBuilder(IMvxNavigationService navigationService,
                                                          IBackNavigationService backNavigationService,
                                                          INavigationInformationService navigationInformationService,
                                                          IMvxViewModelLoader viewModelLoader,
                                                          IDeviceInfoService deviceInfoService)
        {
            _navigationService = navigationService;
            _backNavigationService = backNavigationService;
            _navigationInformationService = navigationInformationService;
            _viewModelLoader = viewModelLoader;
            _deviceInfoService = deviceInfoService;
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            // Stays false on non-Android platforms, so they always reach the Navigate call below.
            var navigateByServices = false;

            if (_deviceInfoService.Platform == Platform.Android)
            {
                // CloseAll runs before the current page is checked, so on Android the back stack
                // is closed even when the fallback navigation follows.
                _backNavigationService.CloseAll();
                navigateByServices = await NavigateWithoutRecreatingViews();
            }

            if (navigateByServices)
            {
                return;
            }

            // Reached on non-Android platforms, or on Android when the current page is not the
            // portfolio page.
            await _navigationService.Navigate<PortfolioViewModel, IPortfolioPrepareParams>(new PortfolioPrepareParams(DataContext.ResultsScreen, PortfolioItemStatus.Open),
                                                                                           new ResetNavigationStackBundle());
        }

        /// <summary>
        /// Returns true only when the current page's view model type is exactly PortfolioViewModel;
        /// a subclass or any other page yields false and leaves navigation to the caller.
        /// </summary>
        private async Task<bool> NavigateWithoutRecreatingViews()
        {
            var currentPageViewModelType = await _navigationInformationService.GetCurrentPageViewModelType();

            if (currentPageViewModelType == typeof(PortfolioViewModel))
            {
                // The request carries no parameters and a null saved state; Prepare then gets the
                // same results screen and Open status that the fallback navigation would pass.
                var viewModel = (PortfolioViewModel) _viewModelLoader.LoadViewModel(new MvxViewModelRequest<PortfolioViewModel>(), null);
                viewModel.Prepare(new PortfolioPrepareParams(DataContext.ResultsScreen, PortfolioItemStatus.Open));
                return true;
            }

            return false;
        }
    }
}
