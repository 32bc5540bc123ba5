/*
 * The three market fields a spread calculation reads: point divisor, optional price decimal places
 * and underlying type.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ISpreadMarket
    {
        int PointFactorDivisor { get; }

        int? PriceDecimalPlaces { get; }

        MarketUnderlyingType MarketUnderlyingType { get; }
    }
}
