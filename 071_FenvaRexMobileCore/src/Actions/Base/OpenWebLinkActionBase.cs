/*
 * A base for actions that open a web link. A subclass supplies the link and the translation key
 * for the title. Execute builds one navigation parameter from both, opens its URL through the
 * secure browser service, and then navigates to the web browser view model with that same
 * parameter and the token.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.WebLinks.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.ViewModels;
using MvvmCross.Navigation;
using SOLRIRO.Shared.Abstractions.Services;

namespace FenvaRex.Mobile.Core.Actions.Base
{
    public abstract class OpenWebLinkActionBase : GuardedAction
    {
        private readonly IMvxNavigationService _navigationService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly ISecureBrowserService _secureBrowserService;

        protected OpenWebLinkActionBase(IMvxNavigationService navigationService, ILocalizationProvider localizationProvider,
            ISecureBrowserService secureBrowserService)
        {
            _navigationService = navigationService;
            _localizationProvider = localizationProvider;
            _secureBrowserService = secureBrowserService;
        }

        protected abstract string TitleTranslationKey { get; }

        protected abstract IWebLink GetWebLink();

        /// <summary>
        /// This is overridable so a subclass can change the title or URL. Execute uses the returned
        /// Url for the browser call, and the whole object for navigation.
        /// </summary>
        protected virtual WebBrowserPrepareParams CreateNavigationParameter(IWebLink webLink) =>
            new() { Title = _localizationProvider[TitleTranslationKey], Url = webLink.Url };

        protected override async Task Execute(CancellationToken cancellationToken = default)
        {
            var navigationParameter = CreateNavigationParameter(GetWebLink());
            // The browser call is awaited to completion before navigation starts.
            await _secureBrowserService.OpenAsync(navigationParameter.Url);
            await _navigationService.Navigate<WebBrowserViewModel, WebBrowserPrepareParams>(navigationParameter, cancellationToken: cancellationToken);
        }
    }
}
