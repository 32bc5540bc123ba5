/*
 * Defines the read-only contract of a presentation object for an order summary, built on IPOBase.
 * It exposes an observable collection of summary items, a flag for the estimated-value title, and
 * the summary's type.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces
{
    using FenvaRex.Mobile.Core.Common.Interfaces;
    using FenvaRex.Mobile.Core.Enums;
    using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
    using System.Runtime.CompilerServices;

    public interface IOrderSummaryV2PO : IPOBase
    {
        ICiObservableCollection<IOrderSummaryItemPO> SummaryItems { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        bool IsEstimatedValueTitleVisible { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        OrderSummaryType OrderSummaryType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Reset is the only member declared here that is not a getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Reset();
    }
}
