/*
 * Marker presentation-object interface for a price alert item; it adds nothing to IPOBase.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces
{
    public interface IPriceAlertItemPO : IPOBase
    {
    }
}
