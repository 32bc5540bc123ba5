/*
 * Marker interface that adds no members, used to select the stop-loss limit service.
 */
namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface ITransactionStopLossService : ITransactionLimitService
    {
    }
}
