using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Localization.Databases;
using FenvaRex.Mobile.Core.Localization.Databases.Keys;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Formatters.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Shared.Abstractions.HelperObjects;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header
{
    [SingleInstanceIoCRegistration(false)]
    public class ClientFinancialOverviewHeaderDefaultStrategy : IClientFinancialOverviewHeaderDefaultStrategy
    {
        private readonly IPnLColorFormatter _pnLColorFormatter;
        private readonly ILocalizationProvider _localizationProvider;

        public ClientFinancialOverviewHeaderDefaultStrategy(
            ILocalizationProvider localizationProvider,
            IThemeRepository themeRepository,
            IPnLColorFormatter pnLColorFormatter)
        {
        }

        protected IPnLColorFormatter PnLColorFormatter => _pnLColorFormatter;
        protected ILocalizationProvider LocalizationProvider => _localizationProvider;
    }
}
