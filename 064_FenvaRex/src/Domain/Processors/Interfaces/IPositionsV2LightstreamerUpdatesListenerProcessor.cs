/*
 * Lightstreamer listener processor contract for V2 positions; adds no members.
 */
namespace FenvaRex.Domain.Processors.Interfaces
{
    public interface IPositionsV2LightstreamerUpdatesListenerProcessor : ILightstreamerUpdatesListenerProcessor
    {
    }
}
