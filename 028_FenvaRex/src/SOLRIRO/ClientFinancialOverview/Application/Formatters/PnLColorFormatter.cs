/*
 * Wraps text in an HTML font tag whose color follows the sign of a profit-or-loss value. The loss
 * color depends on the current theme.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Formatters.Interfaces;

namespace SOLRIRO.ClientFinancialOverview.Application.Formatters
{
    public class PnLColorFormatter : IPnLColorFormatter
    {
        private const string ProfitColor = "#808080";
        private const string LossColor = "#000000";
        private const string DarkThemeLossColor = "#FFFFFF";

        private readonly ILocalizationProvider _localizationProvider;
        private readonly IThemeRepository _themeRepository;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PnLColorFormatter(ILocalizationProvider localizationProvider, IThemeRepository themeRepository)
        {
            _localizationProvider = localizationProvider;
            _themeRepository = themeRepository;
        }

        public string WrapInColor(decimal value, string target)
        {
            // Zero gets no markup, so the text is returned unchanged.
            if (value == 0)
                return target;
            // Positive values always use the profit color. Negative values use one loss color
            // under the dark theme and another under any other theme; for example, -5 with the
            // dark theme gets the dark-theme loss color.
            var color = value > 0 ? ProfitColor : _themeRepository.CurrentTheme == Theme.Dark ? DarkThemeLossColor : LossColor;
            return $"<font color=\"{color}\">{target}</font>";
        }
    }
}
