/*
 * Builds localized message text from a snackbar key and either an order change or a cash-equity
 * update session.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Mobile.Core.Services.TradeV2;

namespace SOLRIRO.TradeTicketV2.Application.Services;

public interface IOrdersV2MessageBuilder
{
    string CreateMessage(string snackbarKey, OrderV2Change change, bool messageBodyBold = true);

    string CreateMessage(string snackbarKey, CashEquityOrderUpdateSession session);
}
