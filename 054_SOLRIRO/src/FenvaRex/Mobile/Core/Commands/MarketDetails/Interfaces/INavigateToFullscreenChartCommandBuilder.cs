/*
 * Declares a memberless async guarded command builder taking a bool.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.MarketDetails.Interfaces;

public interface INavigateToFullscreenChartCommandBuilder : IAsyncGuardedCommandBuilder<bool>
{
}
