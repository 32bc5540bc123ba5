/*
 * Shows an existing order and lets the user amend it when the selected order type is a stop-limit
 * presentation object. Prepare builds the order-type holder, copies quantity, trigger price and
 * expiry into the stop-limit object, and ties its property changes to the update command's enabled
 * state. The command sends the update and closes the screen when the result is not null.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ViewModels;

public class OrderDetailsViewModel : ViewModelBase<IOrder>
{
    private readonly IOrderDetailsOrderTypesPOFactory _orderDetailsOrderTypesPOFactory;

    public OrderDetailsViewModel(IOrderDetailsOrderTypesPOFactory orderDetailsOrderTypesPOFactory)
    {
        _orderDetailsOrderTypesPOFactory = orderDetailsOrderTypesPOFactory;
        UpdateOrderCommand = new MvxAsyncCommand(UpdateOrder, CanUpdateOrder);
    }

    public IOrder Order { get; private set; }

    public IOrderDetailsOrderTypesPO OrderDetailsOrderTypesPO { get; private set; }

    public IMvxAsyncCommand UpdateOrderCommand { get; }

    /// <summary>
    /// Null when there is no holder or the selected item is not a stop-limit object.
    /// </summary>
    private ITradeTicketCashEquityStopLimitOrderPOBase StopLimitOrderPO =>
        OrderDetailsOrderTypesPO?.SelectedCollectionItem as ITradeTicketCashEquityStopLimitOrderPOBase;

    public override void Prepare(IOrder parameter)
    {
        base.Prepare(parameter);
        Order = parameter;
        Title = parameter.Market.Name;
        OrderDetailsOrderTypesPO = _orderDetailsOrderTypesPOFactory.Create(parameter.Market, parameter.Type);
        if (StopLimitOrderPO is { } order)
        {
            order.Quantity = parameter.Quantity?.Value;
            order.Price = parameter.TriggerPrice?.Value;
            order.UpdateOrderExpirationTypeOption(parameter.Applicability, parameter.ExpiryDateTimeUtc);
            order.EditEnabled = true;
            // Every property change re-checks whether the update command can run.
            order.PropertyChanged += (_, _) => UpdateOrderCommand.RaiseCanExecuteChanged();
        }
    }

    public override void ViewDestroy(bool viewFinishing = true)
    {
        // Releases the holder before the base teardown runs.
        OrderDetailsOrderTypesPO?.Dispose();
        base.ViewDestroy(viewFinishing);
    }

    /// <summary>
    /// Enabled only when both quantity and price are set and there is no quantity, price or expiry
    /// error text.
    /// </summary>
    private bool CanUpdateOrder() => StopLimitOrderPO is { Quantity: not null, Price: not null } order && string.IsNullOrEmpty(order.QuantityError)
        && string.IsNullOrEmpty(order.PriceError) && string.IsNullOrEmpty(order.OrderExpirationTypeOptionError);

    private async Task UpdateOrder()
    {
        if (await StopLimitOrderPO.UpdateOrder(Order) is not null)
        {
            await NavigationService.Close(this);
        }
    }
}
