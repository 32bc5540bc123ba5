/*
 * Adds an optional knockout level to a type that holds a market.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IKnockoutTransactionHolder : IMarketHolder
    {
        decimal? KnockoutLevel { get; }
    }
}
