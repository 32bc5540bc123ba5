/*
 * Command that awaits Refresh on whatever refreshable data context it is bound to, so execution
 * completes only once that refresh has finished.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using System.Threading;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Commands.TradeConfirmation
{
    public class RefreshContextCommandBuilder : AsyncGuardedDataContextCommandBuilder<IRefreshable>, IRefreshContextCommandBuilder
    {
        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default(CancellationToken))
        {
            await DataContext.Refresh();
        }
    }
}
