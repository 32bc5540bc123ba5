/*
 * Routes a quick-trade request to one of three inner actions, depending on the market type and
 * which kind of user is logged in. Context attached to this action (action source, invocation
 * origin and busy handler type) is forwarded to all three inner actions, so whichever one runs
 * sees the caller's context. A crypto market without a logged-in crypto user leads to the crypto
 * permission request and not to a trade. Otherwise, crypto markets and cash-equity users go
 * through the quick-trade V2 handler, and every other case goes through the regular trade action.
 */
using System;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.Users.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions;

public class PlaceQuickTradeAction : GuardedAction<ITradeParameters>, IPlaceQuickTradeAction
{
    private readonly ITradeAction _tradeAction;
    private readonly IHandleQuickTradeV2Action _handleQuickTradeV2Action;
    private readonly IRequestPermissionForTradingCryptoAction _requestPermissionForTradingCryptoAction;
    private readonly IUserRepository _userRepository;

    public PlaceQuickTradeAction(ITradeAction tradeAction,
    IHandleQuickTradeV2Action handleQuickTradeV2Action,
    IRequestPermissionForTradingCryptoAction requestPermissionForTradingCryptoAction,
    IUserRepository userRepository)
    {
        _tradeAction = tradeAction;
        _handleQuickTradeV2Action = handleQuickTradeV2Action;
        _requestPermissionForTradingCryptoAction = requestPermissionForTradingCryptoAction;
        _userRepository = userRepository;
    }

    /// <summary>
    /// Each attach hook copies the setting onto all three inner actions. An inner action added
    /// later has to be added to every hook, or it will run without the caller's context.
    /// </summary>
    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        _tradeAction.AttachActionSource(actionSource);
        _handleQuickTradeV2Action.AttachActionSource(actionSource);
        _requestPermissionForTradingCryptoAction.AttachActionSource(actionSource);
    }

    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        _tradeAction.AttachInvocationOrigin(invocationOrigin);
        _handleQuickTradeV2Action.AttachInvocationOrigin(invocationOrigin);
        _requestPermissionForTradingCryptoAction.AttachInvocationOrigin(invocationOrigin);
    }

    protected override void OnBusyHandlerAttached(Type busyHandlerType)
    {
        _tradeAction.AttachBusyHandlerType(busyHandlerType);
        _handleQuickTradeV2Action.AttachBusyHandlerType(busyHandlerType);
        _requestPermissionForTradingCryptoAction.AttachBusyHandlerType(busyHandlerType);
    }

    protected override Task Execute(ITradeParameters parameter, CancellationToken cancellationToken = default)
    {
        var isCryptoMarket = parameter.TransactionProperties.Market.IsCryptoMarket();
        // The permission action is called without the trade parameters, so no trade is placed on
        // this path.
        if (isCryptoMarket && !_userRepository.IsCryptoUserLoggedIn())
        {
            return _requestPermissionForTradingCryptoAction.ExecuteGuarded(cancellationToken);
        }

        // For a non-crypto market, a logged-in cash-equity user goes to the V2 handler, and anyone
        // else goes to the regular trade action. Because of short-circuiting, the cash-equity
        // check runs only for non-crypto markets.
        return isCryptoMarket || _userRepository.IsCashEquityUserLoggedIn()
            ? _handleQuickTradeV2Action.ExecuteGuarded(parameter, cancellationToken)
            : _tradeAction.ExecuteGuarded(parameter, cancellationToken);
    }
}
