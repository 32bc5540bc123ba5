/*
 * Decides, for each order or position change notification, whether the V2 flow should handle it.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;

namespace FenvaRex.Domain.Services.Interfaces;

public interface IOrderV2ChangeHandlingValidator
{
    Task<bool> ShouldBeHandledByV2Flow(OrderV2Change change);
    Task<bool> ShouldBeHandledByV2Flow(PositionV2Change change);
}
