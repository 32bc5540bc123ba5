/*
 * Computes a fee as price × quantity × the rate given at construction, e.g. 100 × 2 × 0.01 = 2.
 */
namespace SOLRIRO.TradeTicketV1.Application.Calculators;

public class DigitalGoldFxFeeCalculator : IDigitalGoldFxFeeCalculator
{
    private readonly decimal _digitalGoldFee;

    public DigitalGoldFxFeeCalculator(decimal digitalGoldFee)
    {
        _digitalGoldFee = digitalGoldFee;
    }

    public decimal Calculate(decimal marketPrice, decimal quantity) => marketPrice * quantity * _digitalGoldFee;
}
