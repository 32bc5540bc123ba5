/*
 * Command that closes the current position at once. It starts the deal-ticket KPI timer, runs the
 * data context's close command, and then always broadcasts a reset message for the trade view
 * model.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.TradeTicket.Shared.Messages;

namespace SOLRIRO.TradeTicket.Shared.Builders;

public class CloseImmediatelyCommandBuilder : AsyncGuardedDataContextCommandBuilder<IViewModelBase>, ICloseImmediatelyCommandBuilder
{
    private readonly IPerformanceKPIService _performanceKPIService;

    public CloseImmediatelyCommandBuilder(IPerformanceKPIService performanceKPIService)
    {
        _performanceKPIService = performanceKPIService;
    }

    /// <summary>
    /// Disables the long-operation notification for this command.
    /// </summary>
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        // The timer starts before the close command so that the measurement covers the whole
        // close.
        _performanceKPIService.StartMeasureDealTicket();

        await DataContext.CloseCommand.ExecuteAsync();
    }

    /// <summary>
    /// Runs through the base class's Finally step, so the reset message is published after the
    /// close command.
    /// </summary>
    protected override void Finally()
    {
        Messenger.Publish(new ResetTradeViewModelMessage(this));
    }
}
