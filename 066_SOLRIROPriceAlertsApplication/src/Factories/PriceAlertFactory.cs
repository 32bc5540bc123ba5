/*
 * Builds PriceAlert models either from explicit values or from an AlertStateChange, wiring every
 * alert to the same injected change observers and formatted-decimal factory. The price is
 * formatted using the market's price precision and fractional pip superscript index. Each alert
 * gets its own distance-away calculator, created for its market. The async overload first looks up
 * the market by the change's MarketId, then passes it to the synchronous AlertStateChange
 * overload.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.Observers;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using System.Threading.Tasks;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.PriceAlerts.Application.Factories;

public class PriceAlertFactory : IPriceAlertFactory
{
    private readonly IChangesObserver<PriceAlertChange> _priceAlertChangeObserver;
    private readonly IChangesObserver<PriceChange> _priceChangeObserver;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly IMarketsRepository _marketsRepository;
    private readonly IDistanceAwayCalculatorFactory _distanceAwayCalculatorFactory;

    public PriceAlertFactory(
        IChangesObserver<PriceAlertChange> priceAlertChangeObserver,
        IChangesObserver<PriceChange> priceChangeObserver,
        IFormattedDecimalFactory formattedDecimalFactory,
        IMarketsRepository marketsRepository,
        IDistanceAwayCalculatorFactory distanceAwayCalculatorFactory)
    {
        _priceAlertChangeObserver = priceAlertChangeObserver;
        _priceChangeObserver = priceChangeObserver;
        _formattedDecimalFactory = formattedDecimalFactory;
        _marketsRepository = marketsRepository;
        _distanceAwayCalculatorFactory = distanceAwayCalculatorFactory;
    }

    /// <summary>
    /// The create command calls this with alert id 0; fillRate becomes the alert's formatted price
    /// rather than being stored as a plain decimal.
    /// </summary>
    public IPriceAlert Create(int alertId,
        IMarket market,
        Direction direction,
        AlertCriterion criterion,
        decimal fillRate,
        AlertExpiry expiry,
        DateTime? expiryDate,
        string emailAddress,
        AlertNotificationMethod? alertNotificationMethod)
    {
        var priceAlert = new PriceAlert(_priceAlertChangeObserver,
            _priceChangeObserver,
            alertId,
            market,
            direction,
            criterion,
            _formattedDecimalFactory.CreatePrice(fillRate, market.GetPricePrecision(), market.FractionalPipSuperscriptIndex),
            expiry,
            expiryDate,
            emailAddress,
            alertNotificationMethod,
            _formattedDecimalFactory,
            _distanceAwayCalculatorFactory.Create(market));

        return priceAlert;
    }

    /// <summary>
    /// Awaits one repository lookup per call to obtain the market before building the alert.
    /// </summary>
    public async Task<IPriceAlert> Create(AlertStateChange alertStateChange)
    {
        var market = await GetMarket(alertStateChange.MarketId);
        
        return Create(alertStateChange, market);
    }

    /// <summary>
    /// Builds the alert the same way as the explicit overload, reading every field from the change;
    /// because the caller supplies the market, no repository lookup is needed.
    /// </summary>
    public IPriceAlert Create(AlertStateChange alertStateChange, IMarket market)
    {
        var priceAlert = new PriceAlert(_priceAlertChangeObserver,
            _priceChangeObserver,
            alertStateChange.AlertId,
            market,
            alertStateChange.Direction,
            alertStateChange.Criterion,
            _formattedDecimalFactory.CreatePrice(alertStateChange.FillRate, market.GetPricePrecision(), market.FractionalPipSuperscriptIndex),
            alertStateChange.Expiry,
            alertStateChange.ExpiryDate,
            alertStateChange.EmailAddress,
            alertStateChange.NotificationMethod,
            _formattedDecimalFactory,
            _distanceAwayCalculatorFactory.Create(market));

        return priceAlert;
    }
    
    private async Task<IMarket> GetMarket(MarketId id)
    {
        // Requests a one-element id array, then selects that id from the result.
        var markets = await _marketsRepository.GetMarketsByIds(new[] { id });

        return markets.GetMarketById(id);
    }
}
