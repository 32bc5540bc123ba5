/*
 * Shows and hides order snackbars by publishing snackbar messages on the MvvmCross messenger from
 * a single registered instance. Overloads that take an order change or a cash-equity session first
 * get the text from the message builder and then feed the string overload, which builds the
 * payload.
 */
using System;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Services.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.Snackbar;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.TradeTicketV2.Application.Services;

[SingleInstanceIoCRegistration]
public class OrdersV2SnackbarService : IOrdersV2SnackbarService
{
    private readonly IMvxMessenger _messenger;
    private readonly IOrdersV2MessageBuilder _ordersV2MessageBuilder;

    public OrdersV2SnackbarService(IMvxMessenger messenger, IOrdersV2MessageBuilder ordersV2MessageBuilder)
    {
        _messenger = messenger;
        _ordersV2MessageBuilder = ordersV2MessageBuilder;
    }

    public void ShowSnackbar(string key, OrderV2Change change, SnackbarStyle snackbarStyle = SnackbarStyle.AfterCompact, double expiresInSeconds = 5)
    {
        // An unhandled key makes the builder return an empty string, which is still published.
        var message = _ordersV2MessageBuilder.CreateMessage(key, change);
        ShowSnackbar(key, message, snackbarStyle, expiresInSeconds);
    }

    /// <summary>
    /// The key travels with the payload so HideSnackbars can later target snackbars by the same
    /// key; expiresInSeconds defaults to 5 and becomes the payload's TimeSpan.
    /// </summary>
    public void ShowSnackbar(string key, string message, SnackbarStyle snackbarStyle = SnackbarStyle.AfterCompact, double expiresInSeconds = 5)
    {
        var snackbarPayload = new SnackbarPayload
        {
            Key = key,
            Message = message,
            ExpiresIn = TimeSpan.FromSeconds(expiresInSeconds),
            SnackbarStyle = snackbarStyle,
        };

        _messenger.Publish(SnackbarMessage.ShowSnackbar(this, snackbarPayload));
    }

    public void ShowSnackbar(string key, CashEquityOrderUpdateSession session, SnackbarStyle snackbarStyle = SnackbarStyle.AfterCompact, double expiresInSeconds = 5)
    {
        var message = _ordersV2MessageBuilder.CreateMessage(key, session);
        ShowSnackbar(key, message, snackbarStyle, expiresInSeconds);
    }

    public void HideSnackbars(string snackbarKey)
    {
        _messenger.Publish(SnackbarMessage.HideSnackbars(this, snackbarKey));
    }
}
