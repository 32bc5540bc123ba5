/*
 * Member-less base type for delivery payloads, implemented by the V1 and V2 parameter classes.
 */
namespace FenvaRex.Domain.Listeners.Interfaces
{
    public interface ILightstreamerUpdatesDeliveredParams
    {
    }
}
