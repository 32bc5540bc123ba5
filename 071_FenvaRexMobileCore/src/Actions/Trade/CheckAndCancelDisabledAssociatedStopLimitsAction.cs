/*
 * Cancels the limit order, the stop order, or both, that are attached to a transaction result. The
 * work runs only when the result is present and a current user exists whose IsNfaUser flag is
 * true. Each cancel call is given the order id, a trading account id and the market id. The
 * account id comes from mapping the market's settings type to an AccountType, then asking the user
 * for the account of that type. The two cancellations are awaited one after the other.
 */
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Models.Trade;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Actions.Trade;

[ManualIoCRegistration]
public class CheckAndCancelDisabledAssociatedStopLimitsAction(
    IOrderRepository orderRepository,
    IUserRepository userRepository,
    IMapper mapper
) : GuardedAction<CancelAssociatedStopLimitsParameter>, ICheckAndCancelDisabledAssociatedStopLimitsAction
{
    private readonly IOrderRepository _orderRepository = orderRepository;
    private readonly IUserRepository _userRepository = userRepository;
    private readonly IMapper _mapper = mapper;

    protected override async Task Execute(CancelAssociatedStopLimitsParameter parameter, CancellationToken cancellationToken = default)
    {
        // All three conditions must pass, and the user obtained by TryGetUser is needed below to
        // resolve the account.
        if (parameter.TransactionResultBase == null || !_userRepository.TryGetUser(out var user) || !user.IsNfaUser)
        {
            return;
        }

        var transactionResult = parameter.TransactionResultBase;
        var accountType = GetTradingAccountId(user, transactionResult.Market);

        // CancelLimit and CancelStop are checked on their own, so one call may cancel both orders.
        // An order with no id is skipped.
        if (parameter.CancelLimit && transactionResult.LimitOrder?.OrderId is not null)
        {
            await _orderRepository.CancelOrder((int)transactionResult.LimitOrder.OrderId, accountType, (int)transactionResult.Market.Id);
        }

        if (parameter.CancelStop && transactionResult.StopOrder?.OrderId is not null)
        {
            await _orderRepository.CancelOrder((int)transactionResult.StopOrder.OrderId, accountType, (int)transactionResult.Market.Id);
        }
    }

    private int GetTradingAccountId(Domain.Models.Interfaces.IUser user, Domain.Models.Interfaces.IMarket transactionResultMarket)
    {
        // The market settings type is mapped through the mapper, so the result depends on the
        // configured Mapster mapping for AccountType.
        var accountType = _mapper.Map<AccountType>(transactionResultMarket.MarketSettingsType);
        return user.GetTradingAccountId(accountType);
    }
}
