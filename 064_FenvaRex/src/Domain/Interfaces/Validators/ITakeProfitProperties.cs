using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface ITakeProfitProperties
    {
        IMarket Market { get; }

        decimal? PriceValue { get; }

        decimal? OrderPrice { get; }

        decimal? KnockoutLevel { get; }

        bool IsDirty { get; }
    }
}
