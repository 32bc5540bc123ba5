using FenvaRex.Mobile.Core.Miscellaneous.Annotations;

namespace FenvaRex.Mobile.Core.Models.FormattedText.Interfaces
{
    public interface IStyledText : IStyledTextBase
    {
        /// <summary>
        /// Getter for the text itself
        /// </summary>
        [NotNull]
        string Text { get; }

        /// <summary>
        /// Indicates if the <see cref="Text"/> is white space
        /// </summary>
        bool IsWhiteSpace { get; }
    }
}
