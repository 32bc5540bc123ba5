/*
 * Member-less marker interface for trade validation inputs.
 */
namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface ITradeValidationProperties
    {
    }
}
