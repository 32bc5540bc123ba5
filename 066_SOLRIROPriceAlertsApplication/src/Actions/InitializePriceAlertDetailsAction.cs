/*
 * Sets up the price alert details view model. It first loads every alert from the pool into
 * Source. Then, based on State, it builds a market direction selector that defaults to Buy for
 * creation, or loads the alert by AlertId and uses its direction. Last, it configures the expiry
 * options. The state branch must run before SetupExpiryOptions, because that step reads
 * DataContext.Alert, which only the update branch assigns here. Whether the user is a cash equity
 * user and whether the market is crypto decide spread visibility, the expiry title key, the GTC
 * footer note and the expiry day cap.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Collections.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using MarketDirectionSelector = FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.PriceAlerts.Contracts.Enums;

namespace SOLRIRO.PriceAlerts.Application.Actions;

public class InitializePriceAlertDetailsAction : GuardedDataContextAction<IPriceAlertDetailsViewModel>, IInitializePriceAlertDetailsAction
{
    /// <summary>
    /// Passed as maximumDaysToExpiry for every user who is not a cash equity user.
    /// </summary>
    private const int DefaultExpiryPeriod = 30;
    private readonly IPriceAlertPool _priceAlertPool;
    private readonly IUserRepository _userRepository;
    private readonly IPriceAlertExpirationTypeOptionFactory _priceAlertExpirationTypeOptionFactory;

    public InitializePriceAlertDetailsAction(IPriceAlertPool priceAlertPool, IUserRepository userRepository, IPriceAlertExpirationTypeOptionFactory priceAlertExpirationTypeOptionFactory)
    {
        _priceAlertPool = priceAlertPool;
        _userRepository = userRepository;
        _priceAlertExpirationTypeOptionFactory = priceAlertExpirationTypeOptionFactory;
    }

    protected override async Task Execute(CancellationToken cancellationToken)
    {
        var viewModel = DataContext;
        var alertsCollection = await _priceAlertPool.GetAll();
        viewModel.Source = alertsCollection;

        // Any state other than Create, including Edit, takes the update path, which requires
        // AlertId.
        if (DataContext.State == State.Create)
        {
            SetUpForCreateState();
        }
        else
        {
            await SetUpForUpdateState();
        }

        SetupExpiryOptions();
    }

    private async Task SetUpForUpdateState()
    {
        // Without an id there is no alert to load, so initialization fails with CiException
        // instead of continuing.
        if (DataContext.AlertId == null)
        {
            throw new CiException($"Price alert details cannot be initialized without passing a non null value in {nameof(DataContext.AlertId)}");
        }

        var alertId = (int)DataContext.AlertId;
        var priceAlert = await _priceAlertPool.Get(alertId);

        // True only when the user is not cash equity, the market is not crypto and the market
        // status is not Closed.
        var shouldSpreadBeVisible = ShouldSpreadBeVisible();

        DataContext.MarketDirectionSelection = new MarketDirectionSelectionPO(
            MarketDirectionSelector.CiMarketDirectionSegmentedControlSchemes.TradeTicket,
            null,
            null,
            shouldSpreadBeVisible,
            priceAlert.Direction)
        {
            AcceptedStatesForEnabledButtons = new[] { MarketStatusSummary.Active, MarketStatusSummary.Suspended, MarketStatusSummary.Closed },
            AcceptedStatesForVisibleMarketStatus = new[] { MarketStatusSummary.Closed },
            MarketStatus = DataContext.MarketStatus
        };

        // Assigned last so SetupExpiryOptions can read this alert's expiry and expiry date.
        DataContext.Alert = priceAlert;
    }

    private void SetUpForCreateState()
    {
        var shouldSpreadBeVisible = ShouldSpreadBeVisible();

        // A new alert starts on Buy. The enabled and visible market states match the update path.
        DataContext.MarketDirectionSelection = new MarketDirectionSelectionPO(
            MarketDirectionSelector.CiMarketDirectionSegmentedControlSchemes.TradeTicket,
            null,
            null,
            shouldSpreadBeVisible,
            Direction.Buy)
        {
            AcceptedStatesForEnabledButtons = new[] { MarketStatusSummary.Active, MarketStatusSummary.Suspended, MarketStatusSummary.Closed },
            AcceptedStatesForVisibleMarketStatus = new[] { MarketStatusSummary.Closed },
            MarketStatus = DataContext.MarketStatus
        };
    }

    private void SetupExpiryOptions()
    {
        var alert = DataContext.Alert;

        // With no alert, as on creation, the expiry falls back to GTC and the expiry date passed
        // below is null.
        var expiry = (alert?.Expiry ?? AlertExpiry.GTC);
        var footerNoteKeys = new Dictionary<AlertExpiry, string>();
        var titleKey = GetOrderExpiryOptionsTitleKey();
        var footerNoteForGtc = GetFooterNoteForGtc();

        // A GTC footer note is added only for cash equity users or crypto markets. Otherwise the
        // dictionary stays empty.
        if (footerNoteForGtc != null)
        {
            footerNoteKeys[AlertExpiry.GTC] = footerNoteForGtc;
        }

        // For example, a cash equity user gets null, meaning no cap, and every other user gets a
        // cap of 30.
        int? maximumDaysToExpiry = IsCashEquityUser() ? null : DefaultExpiryPeriod;

        DataContext.PriceAlertExpirationTypeOption = _priceAlertExpirationTypeOptionFactory.CreateWithCancelledAndTimeOptions(
                expiry,
                alert?.ExpiryDate,
                titleKey,
                footerNoteKeys,
                maximumDaysToExpiry);
    }

    private string? GetFooterNoteForGtc()
    {
        // Null means no footer note, which happens when the user is not cash equity and the market
        // is not crypto.
        bool isNotValidMarketForGtc = !IsCashEquityUser() && !IsCryptoMarket();

        return isNotValidMarketForGtc ? null : "PriceAlertsDetailsViewModelExpiryCancelledWarning";
    }

    private bool ShouldSpreadBeVisible() => !IsCashEquityUser() && !IsCryptoMarket() && DataContext.MarketStatus != MarketStatusSummary.Closed;

    /// <summary>
    /// Cash equity users and crypto markets share one title key. Everyone else gets the
    /// good-till-cancelled-or-time key.
    /// </summary>
    private string GetOrderExpiryOptionsTitleKey() => IsCashEquityUser() || IsCryptoMarket() ? "ExpiryOptionsTitleForCEUser" : "GoodTillCanceledOrTime";

    private bool IsCashEquityUser() => _userRepository.IsCashEquityUserLoggedIn();

    private bool IsCryptoMarket() => DataContext.Market.IsCryptoMarket();
}
