/*
 * Text made of styled parts, with font summary values computed from the parts' label schemes.
 * Those values are the common font, a common font size, the boldest font, the largest font size
 * and whether any non-empty superscript part exists. Every constructor and mutator ends with
 * UpdateAllProperties. That method picks the common font by sorting parts with FontComparer and
 * seeds the size from the largest part. It then folds each part in through UpdateProperties.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Mobile.Core.Constants.FormattedText;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Helpers;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Fonts;

namespace FenvaRex.Mobile.Core.Models.FormattedText
{
    public class FormattedText
    {
        /// <summary>
        /// Shared by all instances; used both to order parts and to compare candidates for the
        /// boldest font.
        /// </summary>
        private static readonly FontComparer FontComparer = new FontComparer();

        /// <summary>
        /// Replaced by a list copied from the constructor array when parts are given; otherwise
        /// this empty list stays.
        /// </summary>
        protected readonly IList<IStyledTextBase> _styledTexts = new List<IStyledTextBase>();

        public FormattedText(string text, LabelStyle style)
            : this(new StringStyledText(text, style)) { }

        public FormattedText(
            params IStyledTextBase[] texts)
        {
            if (texts.Length > 0)
            {
                _styledTexts = texts.ToList();
            }

            UpdateAllProperties();
        }

        public string CommonFont { get; private set; }

        public int? CommonFontSize { get; private set; }

        public string BoldestFont { get; private set; }

        public int MaxFontSize { get; private set; }

        public bool HasSuperscript { get; private set; }

        /// <summary>
        /// Joins the content of visible parts only, with no separator between them.
        /// </summary>
        public string FullText => string.Join(string.Empty,
            _styledTexts
                .Where(x => x.IsContentVisible)
                .Select(text => text.Content));

        /// <summary>
        /// The cast succeeds because both the default field value and ToList produce a List, which
        /// implements IReadOnlyList.
        /// </summary>
        public IReadOnlyList<IStyledTextBase> StyledTexts => _styledTexts as IReadOnlyList<IStyledTextBase>;

        /// <summary>
        /// Replaces all parts with the given instances themselves and recomputes the summary
        /// values.
        /// </summary>
        public void CopyStyledProperties(IReadOnlyList<IStyledTextBase> styledTexts)
        {
            _styledTexts.Clear();

            foreach (var model in styledTexts)
            {
                _styledTexts.Add(model);
            }

            UpdateAllProperties();
        }

        public void UpdateAllStates(object state)
        {
            _styledTexts.ForEach(st => st.UpdateState(state));
            // Summary values are recomputed only after every part has been updated.
            UpdateAllProperties();
        }

        public void UpdateLabelStyle(LabelStyle labelStyle)
        {
            _styledTexts.ForEach(x => x.UpdateLabelStyle(labelStyle));
            UpdateAllProperties();
        }

        protected void UpdateAllProperties()
        {
            if (_styledTexts.Count > 0)
            {
                // The first font in FontComparer order other than MaxPriorityFont becomes
                // CommonFont. If every part uses MaxPriorityFont, CommonFont is null.
                var sortedByFontPriority = _styledTexts
                    .OrderBy(stylableText => stylableText.Scheme.Font, FontComparer);

                var commonFont = sortedByFontPriority
                    .FirstOrDefault(s => s.Scheme.Font != FormattedTextConstants.MaxPriorityFont)
                    ?.Scheme.Font;

                CommonFont = commonFont;
            }
            else
            {
                ClearCommonProperties();
            }

            // Starts as the largest font size among all parts, or null when there are none.
            // UpdateProperties clears it if a part in the common font has another size. For
            // example, common-font parts of sizes 14 and 12 start at 14 and then become null.
            var commonFontSize = _styledTexts
                .OrderByDescending(x => x.Scheme.FontSize)
                .Select(x => (int?) x.Scheme.FontSize)
                .FirstOrDefault();
            CommonFontSize = commonFontSize;


            // A part with empty content does not count as superscript even if its scheme says so.
            var hasSuperScript = _styledTexts
                .Any(styledText => !string.IsNullOrEmpty(styledText.Content) && styledText.Scheme.Superscript);
            HasSuperscript = hasSuperScript;

            // Reset before the fold so that a size from an earlier update does not carry over.
            MaxFontSize = 0;
            foreach (var styledText in _styledTexts)
            {
                UpdateProperties(styledText);
            }
        }

        protected void UpdateProperties(IStyledTextBase styledTextBase)
        {
            var textFontInfo = styledTextBase.Scheme.Font;

            // When CommonFont is null, each part overwrites MaxFontSize and BoldestFont, so the
            // last part's values win.
            if (CommonFont == null)
            {
                MaxFontSize = styledTextBase.Scheme.FontSize;
                BoldestFont = textFontInfo;
            }
            else
            {
                // A positive comparison means the current BoldestFont sorts after this part's
                // font, so the font that sorts first under FontComparer is kept.
                if (FontComparer.Compare(BoldestFont, textFontInfo) > 0)
                {
                    BoldestFont = textFontInfo;
                }

                if ((CommonFont == styledTextBase.Scheme.Font) &&
                    (CommonFontSize != styledTextBase.Scheme.FontSize))
                {
                    CommonFontSize = null;
                }

                if (MaxFontSize < styledTextBase.Scheme.FontSize)
                {
                    MaxFontSize = styledTextBase.Scheme.FontSize;
                }
            }
        }

        protected void ClearCommonProperties()
        {
            CommonFont = null;
            CommonFontSize = null;
        }
    }
}
