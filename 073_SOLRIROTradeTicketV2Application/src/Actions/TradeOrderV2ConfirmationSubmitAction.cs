/*
 * Runs a caller-supplied delegate that returns an order response task and hands that task back
 * unchanged, matching the callback shape the place actions give their confirmation params
 * factories; the cancellation token is not used.
 */
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Actions
{
    public class TradeOrderV2ConfirmationSubmitAction : GuardedResultAction<
            Func<Task<IPlaceOrderV2Response>>,
            IPlaceOrderV2Response>,
        ITradeOrderV2ConfirmationSubmitAction
    {
        protected override Task<IPlaceOrderV2Response> Execute(Func<Task<IPlaceOrderV2Response>> action,
                                                               CancellationToken cancellationToken = default)
            => action();
    }
}
