/*
 * Shows a URL from its navigation parameter. Closing runs the caller's custom close function when
 * one is given, and otherwise closes this view model.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels
{
    public class WebBrowserViewModel : ViewModelBase<WebBrowserPrepareParams>
    {
        private IMvxAsyncCommand _closeWebViewCommand;

        public string Url => NavigationParameter?.Url;

        public IMvxAsyncCommand CloseWebViewCommand => _closeWebViewCommand ??= new MvxAsyncCommand(CloseWebView);

        public override void Prepare(WebBrowserPrepareParams parameter)
        {
            base.Prepare(parameter);
            // Replaces any attribute-derived title. Unlike Url and CloseWebView, this dereferences
            // the parameter directly, so it must not be null.
            Title = parameter.Title;
        }

        private Task CloseWebView() =>
            NavigationParameter?.CustomCloseFunc != null ? NavigationParameter.CustomCloseFunc() : NavigationService.Close(this);
    }
}
