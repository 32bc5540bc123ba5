/*
 * Base contract for Lightstreamer update processors; change listeners are added and removed
 * through these two methods.
 */
using FenvaRex.Domain.Listeners.Interfaces;

namespace FenvaRex.Domain.Processors.Interfaces
{
    public interface ILightstreamerUpdatesListenerProcessor
    {
        void AddChangesListener(ILightstreamerChangeListener listener);

        void RemoveChangesListener(ILightstreamerChangeListener listener);
    }
}
