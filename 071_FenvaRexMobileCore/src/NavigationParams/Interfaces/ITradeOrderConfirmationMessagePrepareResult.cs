/*
 * Holds the boolean outcome of the trade or order confirmation message step.
 */
namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface ITradeOrderConfirmationMessagePrepareResult
    {
        public bool Result { get; set; }
    }
}
