/*
 * Mirrors the stop-loss service but selects take-profit calculators; all calculation runs in the
 * inherited limit logic.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    [SingleInstanceIoCRegistration(false)]
    public class TransactionTakeProfitService : TransactionLimitService, ITransactionTakeProfitService, ITransactionLimitService
    {
        /// <summary>
        /// Same base order as the stop-loss service: the ordinary calculator first, then the
        /// knockout one.
        /// </summary>
        public TransactionTakeProfitService(ITakeProfitCalculator takeProfitCalculator, IKnockoutTakeProfitCalculator knockoutTakeProfitCalculator) : 
            base(takeProfitCalculator, knockoutTakeProfitCalculator)
        {
        }
    }
}
