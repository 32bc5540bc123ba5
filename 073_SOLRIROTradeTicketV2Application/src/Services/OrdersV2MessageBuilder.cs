/*
 * Builds the localized two-line snackbar text for order events: a title, a newline, then a body
 * that is wrapped in bold attributes unless asked otherwise. A public CreateMessage picks a
 * builder from the snackbar key, and each builder pulls market name, direction, quantity and price
 * from an order change or a cash-equity update session. Shared helpers choose between the
 * market-order and stop-limit body formats by whether a price exists, and format quantities for
 * cash-equity users. For submitted orders carrying a currency, a notional-value body is built
 * instead.
 */
using System;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using ExecutionPolicyType = FenvaRex.Domain.Enums.ExecutionPolicyType;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.TradeTicketV2.Application.Services;

public class OrdersV2MessageBuilder : IOrdersV2MessageBuilder
{
    #region Construction

    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly IUserRepository _userRepository;
    private readonly ILocalizationProvider _localizationProvider;
    private readonly ICurrencyRepository _currencyRepository;
    private readonly IMoneyFactory _moneyFactory;
    private readonly ISystemValuesRepository _systemValuesRepository;

    public OrdersV2MessageBuilder(IFormattedDecimalFactory formattedDecimalFactory, IUserRepository userRepository,
        ILocalizationProvider localizationProvider, ICurrencyRepository currencyRepository,
        IMoneyFactory moneyFactory, ISystemValuesRepository systemValuesRepository)
    {
        _formattedDecimalFactory = formattedDecimalFactory;
        _userRepository = userRepository;
        _localizationProvider = localizationProvider;
        _currencyRepository = currencyRepository;
        _moneyFactory = moneyFactory;
        _systemValuesRepository = systemValuesRepository;
    }

    #endregion

    #region IOrdersV2MessageBuilder

    /// <summary>
    /// Unknown keys give an empty string. The "OrderRequestV2HasBeenRejected" key is built by the
    /// cancellation-rejected builder, and only the rejected-order path honours messageBodyBold.
    /// </summary>
    public string CreateMessage(string snackbarKey, OrderV2Change change, bool messageBodyBold = true)
    {
        return snackbarKey switch
        {
            "OrderV2HasBeenSubmitted" => CreateMessageForOrderV2HasBeenSubmitted(change),
            "OrderV2HasBeenFilled" => CreateMessageForOrderV2HasBeenFilled(change),
            "OrderV2HasBeenCancelled" => CreateMessageForOrderV2HasBeenCancelled(change),
            "OrderRequestV2HasBeenRejected" => CreateMessageForOrderV2CancellationHasBeenRejected(change),
            "OrderV2HasBeenRejected" => CreateMessageForOrderV2HasBeenRejected(change, messageBodyBold),
            _ => string.Empty,
        };
    }

    /// <summary>
    /// Only the submitted key is handled for cash-equity sessions; any other key returns an empty
    /// string.
    /// </summary>
    public string CreateMessage(string snackbarKey, CashEquityOrderUpdateSession session)
    {
        return snackbarKey switch
        {
            "OrderV2HasBeenSubmitted" => CreateMessageForOrderV2HasBeenSubmitted(session),
            _ => string.Empty,
        };
    }

    #endregion

    #region Message Creation

    /// <summary>
    /// The body is the translated decline reason looked up by the change's reason id, not an order
    /// summary.
    /// </summary>
    private string CreateMessageForOrderV2HasBeenRejected(OrderV2Change change, bool messageBodyBold = true)
    {
        var orderReasonId = change.OrderReasonId;

        var reason = _systemValuesRepository.GetTranslation(SystemLookupType.OrderDeclineReason, orderReasonId);
        return GetMessage(_localizationProvider["RequestHasBeenRejected"], reason, messageBodyBold);
    }

    private string CreateMessageForOrderV2HasBeenSubmitted(OrderV2Change change)
    {
        var name = change.MarketName;
        var direction = change.OrderDirectionId;
        var quantity = GetQuantity(change.Quantity);
        var price = GetPrice(change);
        var messageTitle = _localizationProvider["RequestHasBeenSubmitted"];
        // A non-zero currency id switches to the notional-value body; with currency id 0 the body
        // states quantity and price.
        var messageBody = change.CurrencyId != 0 ? CreateNotionalValueMessage(change) : GetMessageBody(quantity, price, direction, name);

        return GetMessage(messageTitle, messageBody);
    }

    /// <summary>
    /// Uses the session's trigger price directly, so a null trigger price gives the market-order
    /// format.
    /// </summary>
    private string CreateMessageForOrderV2HasBeenSubmitted(CashEquityOrderUpdateSession session)
    {
        var name = session.MarketName;
        var direction = session.Direction;
        var quantity = GetQuantity(session.Quantity);
        var price = session.TriggerPrice;
        var messageTitle = _localizationProvider["RequestHasBeenSubmitted"];
        var messageBody = GetMessageBody(quantity, price, direction, name);

        return GetMessage(messageTitle, messageBody);
    }

    private string CreateMessageForOrderV2CancellationHasBeenRejected(OrderV2Change change)
    {
        var name = change.MarketName;
        var direction = change.OrderDirectionId;
        var quantity = GetQuantity(change.Quantity);
        var price = GetPrice(change);
        var messageTitle = _localizationProvider["RequestHasBeenRejected"];
        var messageBody = GetMessageBody(quantity, price, direction, name);

        return GetMessage(messageTitle, messageBody);
    }

    private string CreateMessageForOrderV2HasBeenCancelled(OrderV2Change change)
    {
        var name = change.MarketName;
        var direction = change.OrderDirectionId;
        var quantity = GetQuantity(change.Quantity);
        var price = GetPrice(change);
        var messageTitle = _localizationProvider["OrderHasBeenCancelled"];
        var messageBody = GetMessageBody(quantity, price, direction, name);

        return GetMessage(messageTitle, messageBody);
    }

    private string CreateMessageForOrderV2HasBeenFilled(OrderV2Change change)
    {
        var name = change.MarketName;
        var direction = change.OrderDirectionId;
        // A remaining quantity of 0 is taken as fully filled and the original quantity is shown;
        // otherwise the remaining quantity is shown. For example, original 10 and remaining 0
        // gives the full-fill title with 10, while remaining 4 gives the partial-fill title with
        // 4.
        var isFullFilled = change.Quantity == 0;
        var quantity = GetQuantity(isFullFilled ? change.OriginalQuantity : change.Quantity);
        // The body price is the fill level, so a null fill level falls back to the market-order
        // format.
        var price = change.FillLevel;
        var messageTitle = isFullFilled ? _localizationProvider["OrderFullFilled"] : _localizationProvider["OrderPartiallyFilled"];
        var messageBody = GetMessageBody(quantity, price, direction, name);

        return GetMessage(messageTitle, messageBody);
    }

    private string GetMessageBody(decimal? quantity, decimal? price, Direction direction, string marketName)
    {
        var buyOrSell = direction == Direction.Buy ? _localizationProvider["Buy"] : _localizationProvider["Sell"];

        // A null price selects the three-argument market format; a value is added as the fourth
        // argument to the stop-limit format.
        if (!price.HasValue)
            //we create "Market Order" message
            return string.Format(_localizationProvider["PlaceMarketOrderV2MessageFormat"], buyOrSell, quantity, marketName);
        //we create "Stop-Limit Order" message
        return string.Format(_localizationProvider["PlaceStopLimitOrderV2MessageFormat"], buyOrSell, quantity, marketName, price);
    }

    /// <summary>
    /// Non-cash-equity users get the quantity unchanged; for cash-equity users it is passed through
    /// the formatted-decimal factory with 0 as the second argument, and that result's Value is
    /// returned.
    /// </summary>
    private decimal? GetQuantity(decimal? quantity)
    {
        if (!_userRepository.IsCashEquityUserLoggedIn())
            return quantity;

        return _formattedDecimalFactory.Create(quantity, 0).Value;
    }

    private string GetMessage(string title, string messageBody, bool messageBodyBold = true)
    {
        // Bolding applies only to the body, never to the title.
        var boldMessageBody = messageBodyBold ? messageBody.WrapInBoldAttributes() : messageBody;
        return $"{title}{Environment.NewLine}{boldMessageBody}";
    }

    private string CreateNotionalValueMessage(OrderV2Change change)
    {
        var account = _currencyRepository.FindAccountCurrency();

        // Without an account currency or an original quantity the body is empty, yet the caller
        // still returns the title followed by a newline.
        if (account == null || !change.OriginalQuantity.HasValue)
            return string.Empty;

        // The original quantity is treated as a money amount in the account currency and shown
        // with its currency symbol.
        var money = _moneyFactory.Create(change.OriginalQuantity.Value, account);

        var buyOrSell = change.OrderDirectionId == Direction.Buy ? _localizationProvider["Buy"] : _localizationProvider["Sell"];

        return string.Format(_localizationProvider["PlaceMarketOrderV2NotionalValueMessageFormat"],
            buyOrSell, money.FormattedWithCurrencySymbol, change.MarketName);
    }

    /// <summary>
    /// Limit and stop orders show their trigger price, as do market orders under the auction
    /// execution policy. Every other case returns null, which sends GetMessageBody to the
    /// market-order format.
    /// </summary>
    private static decimal? GetPrice(OrderV2Change change)
    {
        var orderType = change.OrderTypeId;

        if (orderType is OrderV2Type.Limit or OrderV2Type.Stop)
            return change.TriggerPrice;

        if (change.ExecutionPolicyType == ExecutionPolicyType.Auction && orderType == OrderV2Type.Market)
            return change.TriggerPrice;

        return null;
    }

    #endregion
}
