/*
 * Creates a StyledImage<object> from an image name, a label style and optional state. The state
 * defaults to null when it is omitted.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace FenvaRex.Mobile.Core.Factories.Other
{
    public static class StyledImageFactory
    {
        public static StyledImage<object> Create(string imageName, LabelStyle style, object state = null)
        {
            return new StyledImage<object>(imageName, style, state);
        }
    }
}
