/*
 * Guarded action contract turning portfolio item menu parameters into a chosen action-sheet
 * option.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces
{
    public interface IActiveOrdersMoreMenuAction : IGuardedResultAction<PortfolioItemMoreMenuParams, IActionSheetOption>
    {
    }
}
