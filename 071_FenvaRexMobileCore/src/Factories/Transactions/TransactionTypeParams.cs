/*
 * A positional record that groups these inputs into one immutable value; instances with equal
 * fields compare equal.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Factories.Transactions;

public record TransactionTypeParams(
    TransactionGeneralType CurrentSegment,
    Direction Direction,
    MarketStatusSummary MarketStatus,
    decimal PositionsQuantity,
    bool HedgeSelected,
    bool IsKnockout);
