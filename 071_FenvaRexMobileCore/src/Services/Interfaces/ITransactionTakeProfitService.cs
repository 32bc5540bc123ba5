/*
 * Marker interface that adds no members, used to select the take-profit limit service.
 */
namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface ITransactionTakeProfitService : ITransactionLimitService
    {
    }
}
