/*
 * Declares three notifications: an async one when updates are delivered, a synchronous one when an
 * update id is enqueued, and one when undelivered updates time out.
 */
using System.Threading.Tasks;

namespace FenvaRex.Domain.Listeners.Interfaces
{
    public interface ILightstreamerChangeListener
    {
        Task LightstreamerUpdatesDelivered(ILightstreamerUpdatesDeliveredParams lightstreamerUpdatesDeliveredParams);

        void LightstreamerUpdateEnqueued(string id);

        void OnUndeliveredUpdateTimeout(ILightstreamerUpdatesUndeliveredParameter lightstreamerUpdatesUndeliveredParameter);
    }
}
