/*
 * Backs a ticket for creating or editing a pending entry order at a chosen trigger price. Setting
 * OrderPrice pushes the price into the stop-loss and take-profit options, and IsDirty is
 * recomputed against the order being edited. Validation errors and submission both come from a
 * command built by IPlaceOrderCommandBuilder in OnTradeTicketSet, so that method must run before
 * market prices arrive, because the price subscription calls the command. The entered price and
 * its attached stop and limit are also exposed to the chart as orders.
 */
namespace FenvaRex.Mobile.Core.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using FenvaRex.Domain.Enums;
    using FenvaRex.Domain.Extensions;
    using FenvaRex.Domain.Interfaces.Validators;
    using FenvaRex.Domain.Models;
    using FenvaRex.Domain.Models.Interfaces;
    using FenvaRex.Domain.Values;
    using FenvaRex.Mobile.Core.Attributes;
    using FenvaRex.Mobile.Core.Enums;
    using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
    using FenvaRex.Mobile.Core.Extensions;
    using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
    using FenvaRex.Mobile.Core.NavigationParams.Enums;
    using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
    using FenvaRex.Mobile.Core.Options.Interfaces;
    using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
    using FenvaRex.Mobile.Core.PresentationObjects.Orders;
    using FenvaRex.Mobile.Core.ViewModels.Base;
    using FenvaRex.Mobile.Core.ViewModels.Interfaces;
    using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
    using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;
    using Commands.Base.Interfaces;
    using Commands.Trade.Interfaces;
    using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
    using MvvmCross.Commands;
    using SOLRIRO.Charts.Contracts.Models;
    using SOLRIRO.Charts.Contracts.Models.Interfaces;
    using SOLRIRO.Charts.DataAdapter.Extensions;
    using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
    using SOLRIRO.Shared.Abstractions.Factories;
    using SOLRIRO.Shared.Abstractions.Values;
    using SOLRIRO.TradeTicket.Shared.Factories;
    using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;

    /// <summary>
    /// Acts as a chart data source; GetChartOrders and GetChartPositions use "new" to hide base
    /// members, so callers get these versions only through this type or the chart interface.
    /// </summary>
    public class OrderViewModel
        : TransactionViewModelBase,
          IOrderViewModel,
          IAmountPriceTransactionOptionPO,
          SOLRIRO.Charts.DataAdapter.Adapters.Interfaces.IChartDataSource
    {
        private readonly IOrderExpirationTypeOptionFactory _orderExpirationTypeOptionFactory;
        private readonly MapsterMapper.IMapper _mapper;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IPlaceOrderCommandBuilder _placeOrderCommandBuilder;
        /// <summary>
        /// Null until OnTradeTicketSet builds it; PlaceTransactionCommand and the market price
        /// subscription both read it.
        /// </summary>
        private IMvxAsyncCommand _placeOrderCommand;
        /// <summary>
        /// Trigger price of the order; null means no price has been entered.
        /// </summary>
        private decimal? _orderPrice;
        private IOrderExpirationTypeOption _expirationTypeOption;
        private FenvaRex.Domain.Models.Interfaces.Base.ITransactionResultBase _transactionResult;
        private bool _isValid;

        public OrderViewModel(IPlaceOrderCommandBuilder placeOrderCommandBuilder,
                              IOrderExpirationTypeOptionFactory orderExpirationTypeOptionFactory,
                              MapsterMapper.IMapper mapper, IFormattedDecimalFactory formattedDecimalFactory)
        {
            _placeOrderCommandBuilder = placeOrderCommandBuilder;
            _orderExpirationTypeOptionFactory = orderExpirationTypeOptionFactory;
            _mapper = mapper;
            _formattedDecimalFactory = formattedDecimalFactory;
        }

        /// <summary>
        /// Looks up the failure keyed by the OrderPrice property name; yields null when the builder
        /// or its error list is null.
        /// </summary>
        public string OrderPriceError => Errors?.GetMessage(nameof(OrderPrice));

        /// <summary>
        /// Validation state lives in the command builder, so errors only exist once it has
        /// validated this view model.
        /// </summary>
        public override IList<FluentValidation.Results.ValidationFailure> Errors => _placeOrderCommandBuilder?.Errors;

        /// <summary>
        /// The setter has no equality guard, so assigning the same value still notifies and
        /// re-propagates to the options.
        /// </summary>
        [DecimalForceSetValue]
        public decimal? OrderPrice
        {
            get => _orderPrice;

            set
            {
                this._orderPrice = value;
                RaisePropertyChanged(() => OrderPrice);

                // Keeps the stop-loss and take-profit reference price in step, then refreshes
                // IsDirty because CheckIsDirty compares OrderPrice to the original trigger price.
                SetOrderPriceForOptions(value);
                RaisePropertyChanged(() => IsDirty);
            }
        }

        public IMvxAsyncCommand QuantityErrorTappedCommand { get; }

        public IOrderExpirationTypeOption ExpirationTypeOption
        {
            get => _expirationTypeOption;

            set
            {
                // Skips redundant change notifications when the same option is assigned again.
                if (Equals(_expirationTypeOption, value))
                {
                    return;
                }

                _expirationTypeOption = value;
                RaisePropertyChanged(() => ExpirationTypeOption);
            }
        }

        public override IMvxAsyncCommand PlaceTransactionCommand => _placeOrderCommand;

        public override bool IsSimulationVisible => false;

        /// <summary>
        /// Reads straight from the navigation parameter, so it needs NavigationParameter.Order to
        /// be non-null.
        /// </summary>
        public int OrderId => (int)NavigationParameter.Order.OrderId;

        public FenvaRex.Domain.Models.Interfaces.Base.ITransactionResultBase TransactionResult
        {
            get => _transactionResult;
            set
            {
                if (Equals(_transactionResult, value))
                {
                    return;
                }

                _transactionResult = value;
                RaisePropertyChanged(() => TransactionResult);
            }
        }

        public bool IsValid
        {
            get => this._isValid;
            set
            {
                if (_isValid == value) return;

                _isValid = value;
                RaisePropertyChanged(() => IsValid);
            }
        }

        public PortfolioScreen ResultsScreen => PortfolioScreen.OrderSubmitted;

        /// <summary>
        /// Amount and price stay editable when creating, or on any non-DMA market; editing an order
        /// on a DMA market locks them.
        /// </summary>
        public bool AmountEnabled => this.State == State.Create || !Market.IsDMA;

        public bool PriceEnabled => this.State == State.Create || !Market.IsDMA;

        /// <summary>
        /// Digital gold users see quantity wording instead of amount wording; the placeholder below
        /// follows the same rule.
        /// </summary>
        public override string AmountLabelText
        {
            get
            {
                if (UserRoles.IsDigitalGoldUser)
                {
                    return LocalizationProvider["TradeTicketDigitalGold_Quantity"];
                }

                return LocalizationProvider["Amount"];
            }
        }

        public override string AmountPlaceholder
        {
            get
            {
                if (UserRoles.IsDigitalGoldUser)
                {
                    return LocalizationProvider["TradeTicketDigitalGold_QuantityPlaceholder"];
                }

                return LocalizationProvider["MiniTradeTicketAmountPlaceholder"];
            }
        }

        /// <summary>
        /// Intentionally empty: this view model has no volatile properties to refresh.
        /// </summary>
        public void NotifyVolatileProperties()
        {
        }

        public override async Task ResetValues()
        {
            // Clearing the price through the setter also clears it on the stop-loss and
            // take-profit options before the base reset runs.
            OrderPrice = null;
            await base.ResetValues();
        }

        public override void Prepare(ITradeOrderPrepareParams parameter)
        {
            // Runs first; the lines below read NavigationParameter.
            base.Prepare(parameter);

            this.Quantity = parameter.Quantity;
            // Null when there is no order or no trigger price, which leaves the price field empty.
            this.OrderPrice = parameter.Order?.TriggerPrice?.Value;

            this.TransactionResult = NavigationParameter.Order;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            base.ViewDestroy(viewFinishing);

            // The null-conditional covers teardown before the expiration option was ever created.
            ExpirationTypeOption?.Dispose();
        }

        public Task Refresh() => Task.CompletedTask;

        public override void ViewStart()
        {
            base.ViewStart();
            RaisePropertyChanged(() => IsDirty);
        }

        public override void OnAttachEvents()
        {
            base.OnAttachEvents();
            // Watches every transaction option so edits or error changes inside an option refresh
            // IsDirty; OnDetachEvents removes the same handlers before the base detaches.
            foreach (var option in TransactionOptions.OfType<ITransactionOption>())
            {
                option.PropertyChanged += OptionOnPropertyChanged;
            }
        }

        public override void OnDetachEvents()
        {
            foreach (var option in TransactionOptions.OfType<ITransactionOption>())
            {
                option.PropertyChanged -= OptionOnPropertyChanged;
            }

            base.OnDetachEvents();
        }

        public override IDisposable SubscribeMarketPrice(IObservable<MarketPrice> marketPriceObservable)
        {
            return marketPriceObservable.Subscribe(
                (marketPrice) =>
                {
                    // Re-evaluates the command on each tick, so it must already exist when the
                    // subscription starts.
                    _placeOrderCommand.CanExecute();
                    MarketStatusSummary = marketPrice.MarketStatusSummary;

                    // Passes the live price to the stop-loss and take-profit options, then
                    // refreshes the price error shown to the user.
                    StopLossOption.UpdateMarketPrice(marketPrice);
                    TakeProfitOption.UpdateMarketPrice(marketPrice);
                    RaisePropertyChanged(() => OrderPriceError);
                });
        }

        public void ResetOrderPrice()
        {
            OrderPrice = null;
        }

        public override void OnTradeTicketSet()
        {
            // The command gets this view model as its data context and Confirm as its action
            // source.
            _placeOrderCommand = _placeOrderCommandBuilder
                .AttachDataContext(this)
                .AttachBusyHandlerType(TradeTicket)
                .AttachActionSource(ActionSource.Confirm)
                .BuildCommand();
        }

        public new IList<IChartOrder> GetChartOrders()
        {
            // Chooses Stop or Limit from where the price sits relative to the market price for the
            // direction. For example, with a Buy at market 100, a price of 105 gives true == true,
            // so Stop; 95 gives Limit. For a Sell, 95 gives false == false, so Stop.
            OrderV2Type GetOrderType()
            {
                var isAbovePrice = OrderPrice >= Market.GetPriceForDirection(Direction);
                var orderType = isAbovePrice == (Direction == Direction.Buy)
                    ? OrderV2Type.Stop
                    : OrderV2Type.Limit;

                return orderType;
            }

            // Without a price there is nothing to draw, including no attached stop or limit.
            if (!OrderPrice.HasValue)
            {
                return new List<IChartOrder>();
            }

            var otype = GetOrderType();

            // Uses the fixed id 3, which is also passed to GetOrders so that the attached stop and
            // limit point to this order as their parent; quantity and price are formatted to the
            // market's decimal places.
            var order = new ChartOrder(3L, null, null, Market.Id, Market.Name,
                this._formattedDecimalFactory.Create(Quantity.Value, Market.QuantityDecimalPlaces, false).Value,
                Direction,
                this._formattedDecimalFactory.Create(OrderPrice.Value, Market.GetPricePrecision(), false).Value,
                otype, null, null);


            // Attached orders come first in the list and the main order is appended last.
            var stopLossOrders = this.GetOrders(3, otype);

            stopLossOrders.Add(order);

            return stopLossOrders;
        }

        public int GetMarketPrecision() => Market.GetPricePrecision();

        /// <summary>
        /// An unsubmitted order has no positions to chart.
        /// </summary>
        public new IList<IChartPosition> GetChartPositions(Func<PositionId, Money?> pnlProvider) =>
            new List<IChartPosition>();

        /// <summary>
        /// Dirty when the base reports changes, or when a price is entered and differs from the
        /// original trigger. For example, original 1.20 and entered 1.25 is dirty; a cleared (null)
        /// price is not dirty through this clause.
        /// </summary>
        protected override bool CheckIsDirty()
        {
            return base.CheckIsDirty() ||
                   this.OrderPrice.HasValue &&
                   this.OrderPrice != NavigationParameter?.Order?.TriggerPrice?.Value;
        }

        protected override void InitializeAdditionalTransactionOptions()
        {
            // Offers good-till-cancelled or time-based expiry and passes the DMA flag; it is added
            // to TransactionOptions, the collection that OnAttachEvents iterates.
            ExpirationTypeOption = _orderExpirationTypeOptionFactory.CreateWithCancelledAndTimeOptions(
                OrderApplicability.Entry,
                "GoodTillCanceledOrTime", null, true,
                Market.IsDMA);

            TransactionOptions.Add(ExpirationTypeOption);
        }

        /// <summary>
        /// When editing an order that already has a limit, the option is prefilled from it;
        /// otherwise it starts empty. Both branches use Edit mode.
        /// </summary>
        protected override ITakeProfitSelectableTransactionOption CreateTakeProfitOption()
        {
            if (NavigationParameter.State != State.Create)
            {
                if (NavigationParameter.Order?.LimitOrder != null)
                {
                    return TakeProfitTransactionOptionFactory.Create(TransactionMode.Edit, Market,
                        NavigationParameter.Order);
                }
            }

            return TakeProfitTransactionOptionFactory.Create(TransactionMode.Edit, Market);
        }

        protected override IStopLossSelectableTransactionOption CreateStopLossOption()
        {
            // Same rule as the take-profit option, keyed on the order's existing stop.
            if (NavigationParameter.State != State.Create)
            {
                if (NavigationParameter.Order?.StopOrder != null)
                {
                    return StopLossTransactionOptionFactory.Create(TransactionMode.Edit, Market,
                        NavigationParameter.Order);
                }
            }

            return StopLossTransactionOptionFactory.Create(TransactionMode.Edit, Market);
        }

        protected override async Task InitializeViewModel()
        {
            await base.InitializeViewModel();
            // Prepare may set Quantity and OrderPrice before the options exist, and the null
            // checks in SetOrderPriceForOptions then skip them, so both values are pushed again
            // here.
            SetQuantityForOptions(Quantity);
            SetOrderPriceForOptions(OrderPrice);
        }

        private void OptionOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsDirty and Error changes are forwarded, both as an IsDirty change; other
            // option properties are ignored.
            if (e.PropertyName == nameof(IsDirty) || e.PropertyName == nameof(ISelectableTransactionLimitOption.Error))
            {
                RaisePropertyChanged(nameof(IsDirty));
            }
        }

        private void SetOrderPriceForOptions(decimal? value)
        {
            if (StopLossOption != null)
            {
                StopLossOption.OrderPrice = value;
            }

            if (TakeProfitOption != null)
            {
                TakeProfitOption.OrderPrice = value;
            }
        }

        /// <summary>
        /// Builds chart orders for the stop-loss and take-profit options under the given parent id
        /// and type; missing or incomplete options add nothing.
        /// </summary>
        private IList<IChartOrder> GetOrders(int id, OrderV2Type? parentOrderType = null, decimal? quantity = null)
        {
            var orders = new List<IChartOrder>();

            var stopOrder = this.ConvertToOrder(this.StopLossOption).ToChartOrder(id, parentOrderType, quantity);

            var limitOrder = this.ConvertToOrder(this.TakeProfitOption).ToChartOrder(id, parentOrderType, quantity);

            if (stopOrder != null)
            {
                orders.Add(stopOrder);
            }

            if (limitOrder != null)
            {
                orders.Add(limitOrder);
            }

            return orders;
        }

        private IOrder ConvertToOrder(ISelectableTransactionLimitOption option)
        {
            // A missing or incompletely filled option yields null instead of a partial order;
            // otherwise Mapster maps the option to an IOrder.
            if (option == null || !option.IsFilledInProperly)
            {
                return null;
            }

            return this._mapper.Map<ISelectableTransactionLimitOption, IOrder>(option);
        }
    }
}
