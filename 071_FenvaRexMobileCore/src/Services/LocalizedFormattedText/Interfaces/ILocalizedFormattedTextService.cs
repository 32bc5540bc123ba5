/*
 * Contract that turns a resource string and a parameter into styled text pieces.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;

namespace FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces
{
    public interface ILocalizedFormattedTextService<in T>
    {
        List<IStyledTextBase> GetStyledTextsOfResourceText(string resourceText, T param);
    }
}
