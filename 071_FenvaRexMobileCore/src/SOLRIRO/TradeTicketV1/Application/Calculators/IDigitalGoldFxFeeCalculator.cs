/*
 * Contract for computing a decimal fee from a market price and a quantity.
 */
namespace SOLRIRO.TradeTicketV1.Application.Calculators;

public interface IDigitalGoldFxFeeCalculator
{
    decimal Calculate(decimal marketPrice, decimal quantity);
}
