/*
 * Holds an image name as styled content, reusing StyledTextBase for style and state and returning
 * the name as Content; a null name from the constructor or from UpdateText is stored as an empty
 * string, so ImageName is never null.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Common;
using FenvaRex.Mobile.Core.Schemes.Fonts;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public class StyledImage<TState> : StyledTextBase<TState>, IStyledImage
    {
        public StyledImage(string imageName, LabelStyle style, TState state = default)
            : base(style, state)
        {
            ImageName = imageName ?? string.Empty;
        }

        public string ImageName { get; private set; }

        /// <summary>
        /// An empty name gives false, and IsContentVisible simply repeats this result.
        /// </summary>
        public override bool HasContent => !string.IsNullOrEmpty(ImageName);

        public override bool IsContentVisible => HasContent;

        public override string Content => ImageName;

        public override void UpdateText(string newText) { ImageName = newText ?? string.Empty; }
    }
}
