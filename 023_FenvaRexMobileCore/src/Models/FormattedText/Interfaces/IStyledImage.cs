using FenvaRex.Mobile.Core.Miscellaneous.Annotations;

namespace FenvaRex.Mobile.Core.Models.FormattedText.Interfaces
{
    public interface IStyledImage : IStyledTextBase
    {
        /// <summary>
        /// Name of image resource
        /// </summary>
        [NotNull]
        string ImageName { get; }
    }
}
