/*
 * Marker sub-interface adding no members to the localized formatted text contract; T stays
 * contravariant.
 */
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces;

namespace FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Base.Interfaces
{
    public interface ILocalizedFormattedTextServiceV2Base<in T> : ILocalizedFormattedTextService<T>
    {
    }
}
