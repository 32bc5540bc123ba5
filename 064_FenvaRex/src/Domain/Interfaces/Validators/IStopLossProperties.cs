/*
 * Extends the stop/limit properties with dirty and trailing-stop state, and redeclares
 * ShouldValidate with new, hiding the base member.
 */
namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IStopLossProperties : IStopLimitProperties
    {
        bool IsDirty { get; }

        bool IsTrailingStop { get; }

        decimal? PointsForTrailingValue { get; }

        new bool ShouldValidate { get; }
    }
}
