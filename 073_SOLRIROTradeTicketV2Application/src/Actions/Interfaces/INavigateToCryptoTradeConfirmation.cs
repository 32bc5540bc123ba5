/*
 * Guarded action without a result that takes crypto order confirmation parameters.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Models;

namespace SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

public interface INavigateToCryptoTradeConfirmation : IGuardedAction<ICryptoOrderConfirmationParams>
{
}
