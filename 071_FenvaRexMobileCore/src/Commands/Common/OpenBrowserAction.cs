/*
 * Guarded action that opens the given string through the secure browser service; the constructor
 * rejects a null service.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using SOLRIRO.Shared.Abstractions.Services;

namespace FenvaRex.Mobile.Core.Commands.Common
{
    public class OpenBrowserAction : GuardedAction<string>, IOpenBrowserAction
    {
        private readonly ISecureBrowserService _secureBrowserService;

        public OpenBrowserAction(ISecureBrowserService secureBrowserService)
        {
            _secureBrowserService = secureBrowserService ?? throw new ArgumentNullException(nameof(secureBrowserService));
        }

        /// <summary>
        /// The service's OpenAsync takes only the string, so the token goes no further.
        /// </summary>
        protected override Task Execute(string parameter, CancellationToken cancellationToken = default) =>
            _secureBrowserService.OpenAsync(parameter);
    }
}
