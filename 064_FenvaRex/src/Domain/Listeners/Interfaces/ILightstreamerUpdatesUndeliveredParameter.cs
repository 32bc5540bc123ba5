/*
 * Member-less marker type for the payload passed on undelivered-update timeouts.
 */
namespace FenvaRex.Domain.Listeners.Interfaces
{
    public interface ILightstreamerUpdatesUndeliveredParameter
    {
    }
}
