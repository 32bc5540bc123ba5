/*
 * Bundles the inputs describing one user transaction: market, direction, hedge choice, price
 * precision and resulting position. All are fixed by the constructor except Direction, which
 * callers may reassign afterwards.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Interfaces.Validators;

public class NfaUserTransactionProperties : INfaUserTransactionProperties
{
    public NfaUserTransactionProperties(
        IMarket market,
        Direction direction,
        bool isHedgeSelected,
        int marketPrecision,
        IPosition transactionResult)
    {
        Market = market;
        Direction = direction;
        IsHedgeSelected = isHedgeSelected;
        MarketPrecision = marketPrecision;
        TransactionResult = transactionResult;
    }
    
    public IMarket Market { get; }
    public decimal? Quantity { get; }
    public Direction Direction { get; set; }
    public bool IsHedgeSelected { get; }
    public int MarketPrecision { get; }
    public IPosition TransactionResult { get; }
}
