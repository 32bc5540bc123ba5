/*
 * Priority levels for close-position request exceptions; None, valued zero, is the only member.
 */
namespace FenvaRex.Mobile.Core.ExceptionHandlers.Positions
{
    public enum ClosePositionRequestExceptionPriorityLevels
    {
        None = 0
    }
}
