/*
 * Exposes an optional quantity and price for cash-equity stop and limit checks.
 */
namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IStopLimitCashEquityProperties
    {
        decimal? Quantity { get; }

        decimal? Price { get; }
    }
}
