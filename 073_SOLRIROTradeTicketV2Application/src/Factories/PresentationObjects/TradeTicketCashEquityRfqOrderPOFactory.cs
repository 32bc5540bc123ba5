/*
 * Creates RFQ presentation objects for the cash equity trade ticket, giving each one a localized
 * tab title and the same injected factories and services, then setting its quantity precision from
 * the market.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public class TradeTicketCashEquityRfqOrderPOFactory : ITradeTicketCashEquityRFQOrderPOFactory
{
    private readonly ILocalizationProvider _localizationProvider;
    private readonly ICashEquityOrderSummaryV2POFactory _orderSummaryPOFactory;
    private readonly ITradeOrderConfirmationV2ParamsFactory _tradeOrderConfirmationParamsFactory;
    private readonly IExtendedMvxNavigationService _navigationService;
    private readonly IMarketWorkingHoursPOFactory _marketWorkingHoursPOFactory;
    private readonly IAnalyticsService _analyticsService;


    /// <summary>
    /// Stores dependencies without null checks; the presentation object's own constructor rejects a
    /// null confirmation-parameters factory, navigation service or working-hours factory.
    /// </summary>
    public TradeTicketCashEquityRfqOrderPOFactory(ILocalizationProvider localizationProvider, ICashEquityOrderSummaryV2POFactory orderSummaryPOFactory,
        ITradeOrderConfirmationV2ParamsFactory tradeOrderConfirmationV2ParamsFactory, IExtendedMvxNavigationService navigationService,
        IMarketWorkingHoursPOFactory marketWorkingHoursPOFactory, IAnalyticsService analyticsService)
    {
        _localizationProvider = localizationProvider;
        _orderSummaryPOFactory = orderSummaryPOFactory;
        _tradeOrderConfirmationParamsFactory = tradeOrderConfirmationV2ParamsFactory;
        _navigationService = navigationService;
        _marketWorkingHoursPOFactory = marketWorkingHoursPOFactory;
        _analyticsService = analyticsService;
    }

    /// <summary>
    /// Each call returns a new object, while all objects share this factory's dependency instances.
    /// </summary>
    public ITradeTicketCashEquityRfqOrderPO Create(IMarket market)
    {
        // The selected flag is left at its default of false.
        var po = new TradeTicketCashEquityRfqOrderPO(_localizationProvider["TradeTicketOrderTypeTabTitleCashEquityRFQ"],
            _orderSummaryPOFactory, _tradeOrderConfirmationParamsFactory, _navigationService, _marketWorkingHoursPOFactory, _analyticsService);

        // Only the quantity decimal places are copied from the market; working hours are not set
        // up here and need a separate SetupMarketWorkingHours call.
        po.Initialize(market.QuantityDecimalPlaces);
        return po;
    }
}
