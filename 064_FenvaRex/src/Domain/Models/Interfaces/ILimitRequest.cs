/*
 * Member-less subtype marking a stop/limit request as a limit.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ILimitRequest : IStopLimitRequest
    {
    }
}
