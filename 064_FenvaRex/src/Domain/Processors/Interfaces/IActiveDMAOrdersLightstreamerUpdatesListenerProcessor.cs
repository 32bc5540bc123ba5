/*
 * Lightstreamer listener processor contract for active DMA orders; adds no members.
 */
namespace FenvaRex.Domain.Processors.Interfaces
{
    public interface IActiveDMAOrdersLightstreamerUpdatesListenerProcessor : ILightstreamerUpdatesListenerProcessor
    {
    }
}
