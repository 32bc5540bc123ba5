using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IStopLossProperties
    {
        IMarket Market { get; }

        decimal? PriceValue { get; }

        decimal? OrderPrice { get; }

        decimal? KnockoutLevel { get; }

        bool IsDirty { get; }

        bool Guaranteed { get; }

        bool IsTrailingStop { get; }

        decimal? PointsForTrailingValue { get; }

        bool ShouldValidate { get; }
    }
}
