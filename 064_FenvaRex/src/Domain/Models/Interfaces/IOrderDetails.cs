/*
 * Outcome of one order: its id, status reason code and translated text, optional quantity and
 * price, and whether it closed or cancelled successfully.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IOrderDetails
    {
        int OrderId { get; }

        int StatusReason { get; }

        string StatusReasonTranslated { get; }

        decimal? Quantity { get; }

        decimal? Price { get; }

        bool IsSuccessfullyClosed { get; }

        bool IsSuccessfullyCancelled { get; }
    }
}
