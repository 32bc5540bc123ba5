/*
 * Lightstreamer listener processor contract for V2 orders; adds no members.
 */
namespace FenvaRex.Domain.Processors.Interfaces
{
    public interface IOrdersV2LightstreamerUpdatesListenerProcessor : ILightstreamerUpdatesListenerProcessor
    {
    }
}
