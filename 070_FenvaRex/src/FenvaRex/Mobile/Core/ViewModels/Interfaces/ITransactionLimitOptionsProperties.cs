/*
 * Groups the limit options a view model exposes: one take-profit option and two stop-loss options,
 * one of them named for removal.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface ITransactionLimitOptionsProperties
    {
        ITakeProfitSelectableTransactionOption TakeProfitOption { get; }

        IStopLossSelectableTransactionOption StopLossOption { get; }

        IStopLossSelectableTransactionOption RemoveStopLossOption { get; }
    }
}
