using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    /// <summary>A titled confirmation item showing a transaction result; subscribing it subscribes the result's presentation object.</summary>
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

        public void Subscribe() => TransactionDetails?.Subscribe();

        public void Unsubscribe() => TransactionDetails?.Unsubscribe();
    }
}
