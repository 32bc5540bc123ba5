/*
 * Declares an owner of a transaction summary presentation object, with a covariant T and
 * property-change notification from MvvmCross.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface ITransactionSummaryPOOwnerBase<out T>: IMvxNotifyPropertyChanged
        where T: ITransactionSummaryPOBase
    {
        T TransactionSummaryPO { get; }
        bool IsSetTpSlTextVisible { get; }
    }
}
