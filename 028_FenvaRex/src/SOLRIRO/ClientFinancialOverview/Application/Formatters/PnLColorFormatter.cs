using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.CFO;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Formatters.Interfaces;
using SOLRIRO.Shared.Extensions;

namespace SOLRIRO.ClientFinancialOverview.Application.Formatters
{
    public class PnLColorFormatter : IPnLColorFormatter
    {
        private readonly ILocalizationProvider _localizationProvider;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PnLColorFormatter(ILocalizationProvider localizationProvider, IThemeRepository themeRepository)
        {
        }
    }
}
