/*
 * Picks a chart theme name through a chain of providers. Each provider holds a main theme and an
 * up/down scheme. If it supports that scheme, it answers from its own Theme-to-name map; otherwise
 * it asks the next provider set by SetNextThemeNameProvider. Subclasses declare only their schemes
 * and their map. Links must be set before ConstructThemeName runs, and if no link matches, the
 * result is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using FenvaRex.Mobile.Core.Enums.Theme;

using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.Services.Themes
{
    public abstract class ThemeNameProviderBase : IThemeNameProvider
    {
        /// <summary>
        /// Stays null until it is set, and a null link ends the chain.
        /// </summary>
        protected IThemeNameProvider _nextThemeNameProvider;

        private readonly Theme _mainTheme;
        private readonly UpDownTheme _inputUpDownTheme;

        /// <summary>
        /// The overrides shown build a new collection on every read.
        /// </summary>
        protected abstract IReadOnlyList<UpDownTheme> SupportedUpDownThemes { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        protected abstract IReadOnlyDictionary<Theme, string> RespectiveThemeNames { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ThemeNameProviderBase(Theme mainTheme, UpDownTheme inputUpDownTheme)
        {
            _mainTheme = mainTheme;
            _inputUpDownTheme = inputUpDownTheme;
        }

        #endregion Constructors

        #region Properties

        protected Theme MainTheme
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _mainTheme;
            }
        }

        protected UpDownTheme InputUpDownTheme
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _inputUpDownTheme;
            }
        }

        #endregion Properties

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConstructThemeName()
        {
            // Example: with every link built as BlueRed and Light, a Default provider linked to a
            // BlueRed provider fails its GreenRed check and returns "lightblue" from the next
            // link. A main theme missing from the map throws.
            return IsUpDownThemeSupported()
                ? RespectiveThemeNames[MainTheme]
                : _nextThemeNameProvider?.ConstructThemeName();
        }

        public bool IsUpDownThemeSupported()
        {
            // Uses the LINQ Contains extension, so the check is a linear scan of the supported
            // schemes.
            return SupportedUpDownThemes.Contains(InputUpDownTheme);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNextThemeNameProvider(IThemeNameProvider nextThemeNameProvider)
        {
            _nextThemeNameProvider = nextThemeNameProvider;
        }
    }
}
