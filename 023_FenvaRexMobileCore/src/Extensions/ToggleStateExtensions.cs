/*
 * Maps a bool to ToggleState and back; any state other than On reads as false.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class ToggleStateExtensions
    {
        public static ToggleState ToToggleState(this bool value) => value ? ToggleState.On : ToggleState.Off;

        public static bool ToBool(this ToggleState state) => state == ToggleState.On;
    }
}
