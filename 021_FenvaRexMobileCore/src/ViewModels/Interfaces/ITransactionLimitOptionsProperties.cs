/*
 * Groups the selectable take-profit and stop-loss options into one read-only contract, so a
 * consumer can reach both transaction limits through a single reference.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    using FenvaRex.Mobile.Core.Options.Interfaces;
    using System.Runtime.CompilerServices;

    public interface ITransactionLimitOptionsProperties
    {
        ITakeProfitSelectableTransactionOption TakeProfitOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IStopLossSelectableTransactionOption StopLossOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
