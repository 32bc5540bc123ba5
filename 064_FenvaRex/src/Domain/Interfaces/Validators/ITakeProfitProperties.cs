/*
 * Extends the stop/limit properties with a dirty flag for take-profit input.
 */
namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface ITakeProfitProperties : IStopLimitProperties
    {
        bool IsDirty { get; }
    }
}
