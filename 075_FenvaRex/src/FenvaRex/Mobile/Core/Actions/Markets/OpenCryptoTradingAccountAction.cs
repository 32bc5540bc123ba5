/*
 * Opens the enable-crypto web page in the WebBrowserViewModel page and replaces the browser's
 * close handling, so that leaving the page also refreshes account details. The base class drives
 * the flow through GetWebLink and CreateNavigationParameter, and this class supplies the link and
 * a custom close function. Closing checks for a loaded user, closes the browser page, then
 * refreshes only if a user was present.
 */
using FenvaRex.Domain.Models.WebLinks.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Markets.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;
using SOLRIRO.Shared.Abstractions.Services;

namespace FenvaRex.Mobile.Core.Actions.Markets
{
    public class OpenCryptoTradingAccountAction : OpenWebLinkActionBase, IOpenCryptoTradingAccountAction
    {
        private readonly IWebLinkRepository _webLinkRepository;
        private readonly IBackNavigationService _backNavigationService;
        private readonly IUserRepository _userRepository;
        private readonly IUserAccountDetailsRefresher _userAccountDetailsRefresher;

        public OpenCryptoTradingAccountAction(IMvxNavigationService navigationService,
                                              IWebLinkRepository webLinkRepository,
                                              ILocalizationProvider localizationProvider,
                                              IBackNavigationService backNavigationService,
                                              IUserRepository userRepository,
                                              IUserAccountDetailsRefresher userAccountDetailsRefresher,
                                              ISecureBrowserService secureBrowserService)
            : base(navigationService, localizationProvider, secureBrowserService)
        {
            _webLinkRepository = webLinkRepository;
            _backNavigationService = backNavigationService;
            _userRepository = userRepository;
            _userAccountDetailsRefresher = userAccountDetailsRefresher;
        }

        /// <summary>
        /// Also passed to GetEnableCryptoLink below, so the title key and the link are built from
        /// the same value.
        /// </summary>
        protected override string TitleTranslationKey => "AddPermission";

        protected override bool ShouldNotifyAboutLongOperation => false;

        protected override IWebLink GetWebLink()
        {
            return _webLinkRepository.GetEnableCryptoLink(TitleTranslationKey);
        }

        protected override WebBrowserPrepareParams CreateNavigationParameter(IWebLink webLink)
        {
            var navigationParameter = base.CreateNavigationParameter(webLink);

            // Replaces only the close behaviour and keeps every other parameter the base filled
            // in.
            navigationParameter.CustomCloseFunc = CloseWebView;

            return navigationParameter;
        }

        private async Task<bool> CloseWebView()
        {
            // Only whether a user is loaded matters here; the user object itself is discarded.
            var result = _userRepository.TryGetUser(out _);

            // The browser page is closed first, so the refresh below runs after the page is gone.
            _backNavigationService.Close(typeof(WebBrowserViewModel));

            // With no user loaded, the refresh is skipped and only the page closes.
            if (result)
            {
                // Called with no arguments, so all three optional parameters stay null.
                await _userAccountDetailsRefresher.Refresh();
            }

            // Always reports true, whether or not a refresh ran; a failing refresh surfaces as an
            // exception instead.
            return true;
        }

    }
}
