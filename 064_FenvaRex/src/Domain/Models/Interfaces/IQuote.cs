/*
 * Member-less marker type for the quote carried on trade orders.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IQuote
    {
    }
}
