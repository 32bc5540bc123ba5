/*
 * Lets a close-position response message report whether it succeeded.
 */
namespace FenvaRex.Mobile.Core.Messenger.Messages.Positions
{
    public interface ICloseResponseMessageBase
    {
        bool IsSuccessful { get; }
    }
}
