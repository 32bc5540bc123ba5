using DryIoc;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ViewModels;
using Xunit;

namespace FenvaRex.Tests;

public class OrderDetailsV2Tests
{
    [Fact]
    public async Task A_cash_equity_orders_details_show_its_own_tab_filled_from_it_which_updates_it_when_valid_until_it_fills()
    {
        var (app, views, backend) = await TradeTicketV2Tests.SignedIn("equity");
        await using var _ = backend;
        var account = backend.Store.FindAccount(200);
        backend.Store.PlaceOrder(account, new NewStopLimitOrderRequestDTO { MarketId = 406, Direction = Direction.Buy, Quantity = 5, TradingAccountId = 501, TriggerPrice = 60m }, OrderType.Limit);
        var orders = app.Container.Resolve<OrdersViewModel>();
        await orders.Initialize();
        await TradeTicketV2Tests.Until(() => orders.OpenItems.Count == 1);
        var row = Assert.IsAssignableFrom<IOrderPO>(orders.OpenItems.Single());

        await TradeTicketV2Tests.Until(() => row.EditOrderCommand.CanExecute(row)); // once the market's status has come
        await ((IMvxAsyncCommand<IPOBase>)row.EditOrderCommand).ExecuteAsync(row);

        // Market, stop, limit and (a London share) quote tabs: only the order's own limit tab is filled.
        var details = views.Next<OrderDetailsViewModel>();
        var tabs = details.OrderDetailsOrderTypesPO.CollectionItems;
        Assert.Equal(new[] { true, true, false, true }, tabs.Select(t => t is EmptyTradeTicketOrderPO));
        var limit = Assert.IsAssignableFrom<ITradeTicketCashEquityLimitOrderPO>(details.OrderDetailsOrderTypesPO.SelectedCollectionItem);
        Assert.Equal((5m, 60m), (limit.Quantity, limit.Price));

        limit.Price = 0; // refused on the tab: nothing is sent
        Assert.False(details.UpdateOrderCommand.CanExecute(null));
        (limit.Price, limit.Quantity) = (65m, 7m);
        await details.UpdateOrderCommand.ExecuteAsync();
        var order = backend.Store.Locked(() => account.Orders.Single());
        Assert.Equal(65m, order.TriggerPrice);
        await TradeTicketV2Tests.Until(() => orders.OpenItems.OfType<IOrderPO>().SingleOrDefault()?.Quantity?.Value == 7m); // the list shows the edited quantity

        // Moved above the offer, the buy limit fills: it leaves the list.
        backend.Store.UpdateOrder(account, new NewStopLimitOrderRequestDTO { OrderId = order.OrderId, Quantity = 7, TriggerPrice = 100m });
        await TradeTicketV2Tests.Until(() => orders.OpenItems.Count == 0);
        Assert.Equal(7m, backend.Store.Locked(() => account.Positions.Single().Quantity));
    }
}
