/*
 * DMA order model: an IOrder tied to a market that adds client and internal order ids, a trading
 * account, an expiry in milliseconds, and a DMA status.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models;

public interface IDMAOrder : IOrder, IMarketHolder
{
    public string ClientOrderId { get; }

    public string InternalOrderId { get; }

    public int TradingAccountId { get; }

    public long? ExpireTimeMs { get; }

    public DMAOrderStatus DMAOrderStatus { get; }

    /// <summary>
    /// Translate from IPosition.
    /// </summary>
    public DMAExecType ExecType { get; }
}
