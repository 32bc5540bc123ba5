/*
 * List footer item with display text and a command that adds a price alert.
 */
using MvvmCross.Commands;

namespace SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces
{
    public interface IPriceAlertFooterPO : IPriceAlertItemPO
    {
        string Text { get; }
        IMvxCommand AddPriceAlertCommand { get; }
    }
}
