/*
 * Presentation contract exposing short display texts for a transaction's limit and stop settings,
 * on top of the base presentation and text-source contracts.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface ITransactionOptionsFormatted : IPOBase, ITextSourceHolder
    {
        string LimitShortText { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string StopShortText { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    }
}
