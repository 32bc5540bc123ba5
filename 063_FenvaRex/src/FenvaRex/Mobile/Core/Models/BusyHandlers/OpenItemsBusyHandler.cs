/*
 * Member-less BusyHandlerBase subclass giving open items a distinct type.
 */
namespace FenvaRex.Mobile.Core.Models.BusyHandlers
{
    public class OpenItemsBusyHandler : BusyHandlerBase
    {
    }
}
