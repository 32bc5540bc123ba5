/*
 * Guarded navigation action contract for the orders screen; no extra members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Portfolio.Contracts.Actions
{
    public interface INavigateToOrdersAction : IGuardedAction
    {
    }
}
