/*
 * Wraps the NIGO service as a guarded async command whose only work is asking that service to show
 * its message when needed. The command opts out of long-operation notification. Whether anything
 * appears is left entirely to the service.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.User.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using System.Threading;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Commands.User
{
    public class ShowNIGOMessageIfNeededCommandBuilder : AsyncGuardedCommandBuilder, IShowNIGOMessageIfNeededCommandBuilder
    {
        private readonly INIGOService _nigoService;
        public ShowNIGOMessageIfNeededCommandBuilder(INIGOService nigoService)
        {
            _nigoService = nigoService;
        }

        protected override bool ShouldNotifyAboutLongOperation => false;

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            // Completes when the service's task completes, and any exception from the service
            // propagates to the guarded base.
            await _nigoService.ShowNIGOMessageIfNeeded();
        }
    }
}
