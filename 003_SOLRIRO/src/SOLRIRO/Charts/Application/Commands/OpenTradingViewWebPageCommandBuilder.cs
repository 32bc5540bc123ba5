/*
 * Command that opens an external chart provider page in a browser by delegating to an injected
 * browser action, sharing its action source with that action and skipping the long-operation
 * notice.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Charts.Application.Commands.Interfaces;

namespace SOLRIRO.Charts.Application.Commands
{
    public class OpenTradingViewWebPageCommandBuilder : AsyncGuardedCommandBuilder, IOpenTradingViewWebPageCommandBuilder
    {
        private readonly IOpenBrowserAction _openBrowserAction;

        public OpenTradingViewWebPageCommandBuilder(IOpenBrowserAction openBrowserAction)
        {
            _openBrowserAction = openBrowserAction;
        }

        protected override bool ShouldNotifyAboutLongOperation => false;
        
        /// <summary>
        /// After the base class attaches the source, the same source is handed to the inner browser
        /// action so its guarded run is tied to this command's source.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _openBrowserAction.AttachActionSource(actionSource);
        }

        protected override Task ExecuteCommandAction(CancellationToken cancellationToken = new CancellationToken())
        {
            return _openBrowserAction.ExecuteGuarded("https://www.tradingview.com/?utm_source=sample-mobile", default);
        }
    }
}
