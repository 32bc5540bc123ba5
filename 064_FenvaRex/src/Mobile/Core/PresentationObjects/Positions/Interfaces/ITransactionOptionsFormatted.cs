/*
 * Exposes the limit and stop options of an item as parallel pairs of members: a short text, a
 * state and a formatted text for each.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface ITransactionOptionsFormatted : IPOBase, ITextSourceHolder
    {
        string LimitShortText { get; }

        string StopShortText { get; }

        LimitStopState LimitState { get; }

        LimitStopState StopState { get; }

        FormattedText FormattedLimit { get; }

        FormattedText FormattedStop { get; }
    }
}
