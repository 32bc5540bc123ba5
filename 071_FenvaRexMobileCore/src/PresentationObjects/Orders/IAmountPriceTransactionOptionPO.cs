/*
 * Adds an order price and its error, the market precision, and advanced-ticket and price-enabled
 * flags to the amount input.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Orders
{
    public interface IAmountPriceTransactionOptionPO : IAmountPOBase
    {
        decimal? OrderPrice { get; }
        string OrderPriceError { get; }
        int MarketPrecision { get; }
        bool IsAdvancedTicket { get; }
        bool PriceEnabled { get; }
    }
}
