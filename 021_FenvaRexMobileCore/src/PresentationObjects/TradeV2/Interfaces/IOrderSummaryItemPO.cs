/*
 * One row of an order summary: a text and a value, each shown with its own label style.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces
{
    public interface IOrderSummaryItemPO : IPOBase
    {
        string Text { get; }

        LabelStyle TextLabelStyle { get; }

        string Value { get; }

        LabelStyle ValueLabelStyle { get; }
    }
}
