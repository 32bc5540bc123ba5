/*
 * Turns a resource string containing {placeholder} markers into a list of styled text pieces. The
 * string is split so each placeholder stands alone. Derived classes handle their own part keys,
 * placeholders matching a connector prefix become localized text, and everything else stays
 * literal in the default style.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces;

namespace FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Base
{
    public abstract class LocalizedFormattedTextServiceBase<T> : ILocalizedFormattedTextService<T>
    {
        /// <summary>
        /// The capture group makes Regex.Split keep each placeholder as an element: "Buy {Qty} at
        /// {Price}" gives "Buy ", "{Qty}", " at ", "{Price}", "". Text with nested braces is not
        /// treated as one placeholder.
        /// </summary>
        private static readonly Regex PlaceholderRegex = new(@"(\{[^{}]+\})");

        protected LocalizedFormattedTextServiceBase(ILocalizationProvider localizationProvider)
        {
            LocalizationProvider = localizationProvider;
        }

        protected ILocalizationProvider LocalizationProvider { get; }

        protected abstract IList<string> TextPartsKeys { get; }

        protected abstract IList<string> TextConnectorsBaseKeys { get; }

        protected abstract LabelStyle DefaultLabelStyle { get; }

        protected abstract bool TryGetStyledTextFromTextPartKey(List<IStyledTextBase> styledTexts, string textPartKey, T param);

        public List<IStyledTextBase> GetStyledTextsOfResourceText(string resourceText, T param)
        {
            var styledTexts = new List<IStyledTextBase>();
            // Null text counts as empty and yields an empty list; the empty strings Split leaves
            // at the ends or between adjacent placeholders are dropped.
            foreach (var part in PlaceholderRegex.Split(resourceText ?? string.Empty).Where(p => p.Length > 0))
            {
                // Parts are compared with their braces, so keys in TextPartsKeys must include
                // them; when the derived class returns false the part falls through to the generic
                // handling below.
                if (TextPartsKeys.Contains(part) && TryGetStyledTextFromTextPartKey(styledTexts, part, param))
                {
                    continue;
                }

                var key = part.Trim('{', '}');
                // A placeholder is localized only when its inner key starts with a connector
                // prefix, e.g. "{ConnectorAnd}" with prefix "Connector" looks up "ConnectorAnd";
                // other placeholders are kept verbatim, braces included.
                var text = PlaceholderRegex.IsMatch(part) && TextConnectorsBaseKeys.Any(key.StartsWith)
                    ? LocalizationProvider[key]
                    : part;
                styledTexts.Add(StyledTextFactory.Create(text, DefaultLabelStyle));
            }

            return styledTexts;
        }
    }
}
