/*
 * Computes the spread from buy and sell prices, scaled by a point factor divisor.
 */
namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface ISpreadCalculator
    {
        decimal Calculate(decimal buyPrice, decimal sellPrice, int pointFactorDivisor);
    }
}
