/*
 * Adds no behaviour of its own. It only fixes which calculators the inherited limit logic uses for
 * stop-loss values.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    [SingleInstanceIoCRegistration(false)]
    public class TransactionStopLossService : TransactionLimitService, ITransactionStopLossService, ITransactionLimitService
    {
        /// <summary>
        /// The calculators are passed to the base in parameter order: the ordinary one first, then
        /// the knockout one.
        /// </summary>
        public TransactionStopLossService(IStopLossCalculator stopLossCalculator, IKnockoutStopLossCalculator knockoutStopLossCalculator) : 
            base(stopLossCalculator, knockoutStopLossCalculator)
        {
        }
    }
}
