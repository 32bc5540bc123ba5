/*
 * Read-only position values for display: a formatted margin, the raw profit-and-loss decimal, and
 * two string forms of profit and loss, one of them with a sign.
 */
using System.Runtime.CompilerServices;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface IPositionPOBase
    {
        string FormattedMarginValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal ProfitAndLossValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string FormattedProfitAndLoss { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string FormattedProfitAndLossWithSign { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
