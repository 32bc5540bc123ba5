/*
 * Declares a settable flag that tells whether the ticket is in advanced mode.
 */
namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface IAdvancedTicketStateHolder
    {
        public bool IsAdvancedTicket { get; set; }
    }
}
