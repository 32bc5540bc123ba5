/*
 * Empty marker for close-position responses; it declares no members.
 */
namespace FenvaRex.Mobile.Core.Actions.Transactions.Responses.Interfaces
{
    public interface IClosePositionResponse
    {
    }
}
