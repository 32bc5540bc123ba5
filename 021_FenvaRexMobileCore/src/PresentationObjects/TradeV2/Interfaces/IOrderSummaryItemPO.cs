using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces
{
    /// <summary>A row of an order summary: a caption and its value, each with its label style.</summary>
    public interface IOrderSummaryItemPO : IPOBase
    {
        string Text { get; }

        LabelStyle TextLabelStyle { get; }

        string Value { get; }

        LabelStyle ValueLabelStyle { get; }
    }
}
