/*
 * Creates the crypto order-summary presentation object, seeded with an empty summary that the
 * calculator builds for the Crypto quantity type, together with the localization provider. Each
 * Create call asks the calculator again and returns a new PO.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public class CryptoOrderSummaryV2POFactory : ICryptoOrderSummaryV2POFactory
{
    private readonly ICryptoOrderSummaryV2Calculator _orderSummaryCalculator;
    private readonly ILocalizationProvider _localizationProvider;

    public CryptoOrderSummaryV2POFactory(ICryptoOrderSummaryV2Calculator orderSummaryCalculator, ILocalizationProvider localizationProvider)
    {
        _orderSummaryCalculator = orderSummaryCalculator;
        _localizationProvider = localizationProvider;
    }

    public ICryptoOrderSummaryV2PO Create()
    {
        return new CryptoOrderSummaryV2PO(_orderSummaryCalculator.GetEmptyOrderSummary(MarketOrderQuantityType.Crypto), _localizationProvider);
    }
}
