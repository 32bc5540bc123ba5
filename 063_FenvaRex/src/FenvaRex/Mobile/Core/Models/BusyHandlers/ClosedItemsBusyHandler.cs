/*
 * Adds nothing to BusyHandlerBase; all behaviour is inherited.
 */
namespace FenvaRex.Mobile.Core.Models.BusyHandlers
{
    public class ClosedItemsBusyHandler : BusyHandlerBase
    {
    }
}
