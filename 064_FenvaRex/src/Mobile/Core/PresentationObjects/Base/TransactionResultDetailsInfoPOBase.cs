/*
 * Base presentation object that pairs a title with transaction result details and passes
 * subscription calls through to those details.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    public abstract class TransactionResultDetailsInfoPOBase<TResultPO> : POBase, ITransactionResultDetailsInfoPOBase
        where TResultPO : ISubscriber
    {
        protected TransactionResultDetailsInfoPOBase(string title, TResultPO transactionDetails)
        {
            Title = title;
            TransactionDetails = transactionDetails;
        }

        public string Title { get; }

        public TResultPO TransactionDetails { get; }

        /// <summary>
        /// The null-conditional call makes Subscribe and Unsubscribe do nothing when no details
        /// were supplied.
        /// </summary>
        public void Subscribe() => TransactionDetails?.Subscribe();

        public void Unsubscribe() => TransactionDetails?.Unsubscribe();
    }
}
