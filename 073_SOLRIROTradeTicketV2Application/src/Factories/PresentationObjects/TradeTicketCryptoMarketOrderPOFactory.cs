/*
 * Creates crypto market order presentation objects for the trade ticket. Unlike the cash equity
 * factories, it hands the market, a direction selection object and the selected flag straight to
 * the new object instead of calling an initializer afterwards. The remaining arguments are shared
 * services: repositories, the open positions pool, the crypto summary factory and calculation
 * action, the validator factory, the place-trade action, storage, analytics and the confirmation
 * navigator.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Storage;
using SOLRIRO.TradeTicketV2.Application.Validators.ValidationProperties.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public class TradeTicketCryptoMarketOrderPOFactory : ITradeTicketCryptoMarketOrderPOFactory
{
    private readonly ILocalizationProvider _localizationProvider;
    private readonly ICryptoOrderSummaryV2POFactory _orderSummaryPOFactory;
    private readonly ICurrencyRepository _currencyRepository;
    private readonly ICalculateCryptoOrderSummaryAction _calculateCryptoOrderSummaryAction;
    private readonly IOpenPositionsPool _openPositionsPool;
    private readonly IValidatorFactory<ICryptoValidationProperties> _cryptoValidatorFactory;
    private readonly IPlaceTradeV2Action _placeTradeV2Action;
    private readonly IInterestingItemsRepository _interestingItemsRepository;

    private readonly IAnalyticsService _analyticsService;
    private readonly ITradeTicketV2Storage _storage;
    private readonly INavigateToCryptoTradeConfirmation _navigateToCryptoTradeConfirmation;

    /// <summary>
    /// Dependencies are stored without null checks.
    /// </summary>
    public TradeTicketCryptoMarketOrderPOFactory(ILocalizationProvider localizationProvider,
        ICryptoOrderSummaryV2POFactory orderSummaryPOFactory,
        ICurrencyRepository currencyRepository,
        ICalculateCryptoOrderSummaryAction calculateCryptoOrderSummaryAction,
        IOpenPositionsPool openPositionsPool,
        IValidatorFactory<ICryptoValidationProperties> cryptoValidatorFactory,
        IPlaceTradeV2Action placeTradeV2Action,
        IInterestingItemsRepository interestingItemsRepository,
        IAnalyticsService analyticsService,
        ITradeTicketV2Storage storage,
        INavigateToCryptoTradeConfirmation navigateToCryptoTradeConfirmation)
    {
        _localizationProvider = localizationProvider;
        _currencyRepository = currencyRepository;
        _orderSummaryPOFactory = orderSummaryPOFactory;
        _calculateCryptoOrderSummaryAction = calculateCryptoOrderSummaryAction;
        _openPositionsPool = openPositionsPool;
        _cryptoValidatorFactory = cryptoValidatorFactory;

        // The place-trade action is tagged once, at construction, with the trade ticket
        // presentation object as its invocation origin, and every created object receives that
        // tagged value.
        _placeTradeV2Action = placeTradeV2Action.AttachInvocationOrigin(InvocationOrigin.TradeTicketPO);
        _interestingItemsRepository = interestingItemsRepository;
        _analyticsService = analyticsService;
        _storage = storage;
        _navigateToCryptoTradeConfirmation = navigateToCryptoTradeConfirmation;
    }

    /// <summary>
    /// Returns a new object per call; the tab title is looked up in the localization provider each
    /// time, and the selection object and market are passed through unchecked.
    /// </summary>
    public ITradeTicketCryptoMarketOrderPO Create(MarketDirectionSelectionPO marketDirectionSelectionPO, IMarket market, bool isSelected)
    {
        // The first argument is positional, the next two are named and the rest are positional
        // again. This compiles only because the named ones sit in their own positions, so
        // reordering them would break the call.
        return new TradeTicketCryptoMarketOrderPO(
            _localizationProvider["TradeTicketOrderTypeTabTitleCryptoMarket"],
            marketDirectionSelectionPO: marketDirectionSelectionPO,
            market: market,
            _openPositionsPool,
            _currencyRepository,
            _orderSummaryPOFactory,
            _calculateCryptoOrderSummaryAction,
            _navigateToCryptoTradeConfirmation,
            _cryptoValidatorFactory,
            _placeTradeV2Action,
            _interestingItemsRepository,
            _analyticsService,
            _storage,
            isSelected);
    }
}
