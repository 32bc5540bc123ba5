using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Localization.Databases;
using FenvaRex.Mobile.Core.Localization.Databases.Keys;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Storage;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Abstractions
{
    public abstract class ClientFinancialOverviewOptionsStrategyBase : IClientFinancialOverviewOptionsStrategy
    {
        protected const string EmptyTextToKeepLabelHeight = "  ";
        private readonly ICFOStorage _cfoStorage;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly ILocalizationProvider _localizationProvider;

        protected abstract ClientFinancialOverviewType ClientFinancialOverviewType { get; }

        protected abstract bool IsAppropriateAttribute(ClientFinancialOverviewOptionType optionType);

        protected abstract string GetClientFinancialOverviewText(ClientFinancialOverviewOptionType optionType);

        protected ClientFinancialOverviewOptionsStrategyBase(
            ICurrencyRepository currencyRepository,
            ILocalizationProvider localizationProvider,
            ICFOStorage cfoStorage)
        {
        }

        protected ICurrencyRepository CurrencyRepository => _currencyRepository;
        protected ILocalizationProvider LocalizationProvider => _localizationProvider;
        protected string NotVisibleSeparatorText { get; }
        protected string VisibleSeparatorText { get; }
    }
}
