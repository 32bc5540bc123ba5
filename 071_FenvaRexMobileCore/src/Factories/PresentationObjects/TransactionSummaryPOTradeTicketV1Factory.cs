/*
 * Builds trade order summary presentation objects for the trade ticket, either from a trade's
 * confirmation parameters or from an existing order. The trade path classifies the response by its
 * first order and its action list, formats the closed entry price and original quantity, and hides
 * margin or transaction details based on the current user's roles. Every summary receives the
 * device's 12-hour clock setting.
 */
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.Portfolio;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV1.Application.Factories.PresentationObjects.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.Factories.PresentationObjects;

public class TransactionSummaryPOTradeTicketV1Factory : ITransactionSummaryPOTradeTicketV1Factory
{
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly IDeviceInfoService _deviceInfoService;
    private readonly IUserRepository _userRepository;

    public TransactionSummaryPOTradeTicketV1Factory(IFormattedDecimalFactory formattedDecimalFactory,
        IDeviceInfoService deviceInfoService,
        IUserRepository userRepository)
    {
        _formattedDecimalFactory = formattedDecimalFactory;
        _deviceInfoService = deviceInfoService;
        _userRepository = userRepository;
    }

    public ITradeOrderSummaryPO CreateForTrade(IPositionPO positionPO,
        IMarketPO marketPO,
        ITradeConfirmationPrepareParams<IPosition> tcPrepareParams,
        bool showCreatedAtInfo = false)
    {
        // Roles are read on each call. Digital-gold and MT5 users get margin hidden, and metals
        // users get transaction details hidden, in the initializer below.
        var enabledUserSettings = _userRepository.GetUser().Roles;
        // Origin, original quantity and closed entry price all come from the same response. A null
        // response yields the Trade origin and the empty price placeholder.
        var tradeOrderSummaryPO = new TradeOrderSummaryPO(GetOrderInfoOriginForTrade(tcPrepareParams.TradeOrderResponse, positionPO),
            positionPO,
            tcPrepareParams.TradeOrderResponse,
            marketPO,
            CreateOriginQuantityIfNeeded(tcPrepareParams),
            CreateFullyOrPartiallyClosedEntryPrice(tcPrepareParams),
            tcPrepareParams.NettedEntryPrice,
            tcPrepareParams.OriginalDirection,
            showCreatedAtInfo,
            _deviceInfoService.Is12HourFormatEnabled)
        {
            ForceHideMargin = enabledUserSettings.IsDigitalGoldUser || enabledUserSettings.IsMT5User,
            ForceHideTransactionDetails = enabledUserSettings.IsMetalsUser,
        };

        return tradeOrderSummaryPO;
    }

    public ITradeOrderSummaryPO CreateForOrder(IOrderPO orderPO)
    {
        return new TradeOrderSummaryPO(OrderInfoOrigin.Order, orderPO, _deviceInfoService.Is12HourFormatEnabled);
    }

    /// <summary>
    /// Only the first order in the response is used. Its price is formatted with the market's price
    /// precision and fractional-pip superscript index. A missing response, an empty order list or a
    /// null first order gives the empty price placeholder.
    /// </summary>
    private IFormattedDecimal CreateFullyOrPartiallyClosedEntryPrice(ITradeConfirmationPrepareParams<IPosition> tcPrepareParams)
    {
        var orderDetails = tcPrepareParams.TradeOrderResponse?.Orders?.FirstOrDefault();
        if (orderDetails != null)
        {
            return _formattedDecimalFactory.CreatePrice(orderDetails.Price,
                tcPrepareParams.Market.GetPricePrecision(),
                tcPrepareParams.Market.FractionalPipSuperscriptIndex);
        }

        return FormattedDecimalFactory.EmptyPriceDecimal;
    }

    /// <summary>
    /// With no original quantity the summary gets the empty decimal. Otherwise the value is
    /// formatted to the market's quantity decimal places.
    /// </summary>
    private IFormattedDecimal CreateOriginQuantityIfNeeded(ITradeConfirmationPrepareParams<IPosition> tcPrepareParams)
    {
        return tcPrepareParams.OriginalQuantity.HasValue
            ? _formattedDecimalFactory.Create(tcPrepareParams.OriginalQuantity, tcPrepareParams.Market.QuantityDecimalPlaces)
            : FormattedDecimalFactory.EmptyDecimal;
    }

    /// <summary>
    /// Checks run in priority order: a successfully closed order, then a close or modification
    /// action, then a DMA order, else a plain trade. For example, a closed order whose actions
    /// include PositionClose gives ClosePosition, while the same action on an order that was not
    /// closed gives UpdateOrder.
    /// </summary>
    private OrderInfoOrigin GetOrderInfoOriginForTrade(ITradeOrder tradeOrderResponse, IPositionPO position)
    {
        var orderActions = tradeOrderResponse?.Actions;
        var orderDetails = tradeOrderResponse?.Orders?.FirstOrDefault();

        if (orderActions != null && orderDetails != null)
        {
            if (orderDetails.IsSuccessfullyClosed)
            {
                if (orderActions.Any(x => x.OrderActionType == OrderActionType.PositionClose))
                {
                    return OrderInfoOrigin.ClosePosition;
                }
                return OrderInfoOrigin.CloseOrder;
            }

            if (orderActions.Any(a => a.OrderActionType.IsOneOf(OrderActionType.PositionClose, OrderActionType.OrderModification)))
            {
                return OrderInfoOrigin.UpdateOrder;
            }
        }

        // This check runs even when the action list is null, because it needs only the first
        // order. A DMA order counts as a position trigger when a position is supplied, and as an
        // order trigger otherwise.
        if (orderDetails is IDMAOrderDetails)
        {
            if (position != null)
            {
                return OrderInfoOrigin.TriggerDMAPosition;
            }

            return OrderInfoOrigin.TriggerDMAOrder;
        }

        return OrderInfoOrigin.Trade;
    }
}
