/*
 * Base for position confirmation screens that receives its money, currency and decimal formatting
 * services through IInjector Inject calls. It also builds the presentation object describing a
 * fully or partially closed trade from the navigation parameter and the executed order.
 * MoneyFactory, CurrencyRepository and the closed-trade object raise PropertyChanged only when
 * their value actually changes. InitializePartialOrFullyClosedTradeInfoPO needs the formatted
 * decimal factory to have been injected first. The margin subscription is disposed when events are
 * detached.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;
using SOLRIRO.Portfolio.Contracts.Cache;
using SOLRIRO.Shared.Abstractions.Factories;
using System;

namespace FenvaRex.Mobile.Core.ViewModels.Trade.Base
{
    public abstract class TradeConfirmationViewModelBase : ConfirmationViewModelBase<IPosition, IPositionPO>,
        IInjector<IMoneyFactory>, IInjector<ICurrencyRepository>, IInjector<IFormattedDecimalFactory>
    {
        private readonly IMarginObserver _marginObserver;
        /// <summary>
        /// Set only through Inject and never raises a change notification, unlike the other
        /// injected services.
        /// </summary>
        private IFormattedDecimalFactory _formattedDecimalFactory;
        /// <summary>
        /// Disposed in OnDetachEvents through a null-conditional call, so detaching with no
        /// subscription does nothing.
        /// </summary>
        private IDisposable _marginSubscription;
        private IMoneyFactory _moneyFactory;
        private ICurrencyRepository _currencyRepository;
        private FullyOrPartialClosedTradeInfoPO _fullyOrPartialClosedTradeInfoPO;

        protected TradeConfirmationViewModelBase(IChartContainerPOFactory chartContainerPOFactory, IMarketPriceObserver marketPriceObserver, IMarginObserver marginObserver) : base(chartContainerPOFactory, marketPriceObserver)
        {
            _marginObserver = marginObserver;
        }

        /// <summary>
        /// The private setter is reached only from Inject; injecting an equal value skips the
        /// PropertyChanged event.
        /// </summary>
        protected IMoneyFactory MoneyFactory
        {
            get => _moneyFactory;
            private set
            {
                if (object.Equals(_moneyFactory, value))
                {
                    return;
                }

                _moneyFactory = value;
                RaisePropertyChanged(nameof(MoneyFactory));
            }
        }

        protected ICurrencyRepository CurrencyRepository
        {
            get => _currencyRepository;
            private set
            {
                if (object.Equals(_currencyRepository, value))
                {
                    return;
                }

                _currencyRepository = value;
                RaisePropertyChanged(nameof(CurrencyRepository));
            }
        }

        protected FullyOrPartialClosedTradeInfoPO FullyOrPartialClosedTradeInfoPO
        {
            get => _fullyOrPartialClosedTradeInfoPO;
            private set
            {
                if (object.Equals(_fullyOrPartialClosedTradeInfoPO, value))
                {
                    return;
                }

                _fullyOrPartialClosedTradeInfoPO = value;
                RaisePropertyChanged(nameof(FullyOrPartialClosedTradeInfoPO));
            }
        }

        public void Inject(IMoneyFactory service)
        {
            MoneyFactory = service;
        }

        public void Inject(ICurrencyRepository service)
        {
            CurrencyRepository = service;
        }

        public void Inject(IFormattedDecimalFactory service)
        {
            _formattedDecimalFactory = service;
        }

        protected void InitializePartialOrFullyClosedTradeInfoPO(Money moneyPnL, IOrderDetails currentOrder)
        {
            Direction originalDirection = NavigationParameter.OriginalDirection;
            // A missing original quantity is treated as zero.
            decimal valueOrDefault = NavigationParameter.OriginalQuantity.GetValueOrDefault();
            Money pnl = moneyPnL;
            string name = NavigationParameter.Market.Name;
            // The execution price is formatted with the market's price precision and fractional
            // pip superscript index.
            IFormattedDecimal executionPrice = _formattedDecimalFactory.CreatePrice(currentOrder.Price, NavigationParameter.Market.GetPricePrecision(), NavigationParameter.Market.FractionalPipSuperscriptIndex);
            // The original quantity uses the market's quantity decimal places.
            IFormattedDecimal originalQuantity = _formattedDecimalFactory.Create(valueOrDefault, NavigationParameter.Market.QuantityDecimalPlaces, false);
            Direction originDirection = originalDirection;
            IDMAOrderDetails iDmaOrderDetails = currentOrder as IDMAOrderDetails;

            // DMA orders are identified by their ClientOrderId string, and every other order by
            // its numeric OrderId as text; for example, an order with id 42 that is not a DMA
            // order yields "42" and is flagged as a virtual trade.
            var orderId = iDmaOrderDetails != null ? iDmaOrderDetails.ClientOrderId : currentOrder.OrderId.ToString();
            var isVirtualTrade = !(currentOrder is IDMAOrderDetails);

            FullyOrPartialClosedTradeInfoPO = new FullyOrPartialClosedTradeInfoPO(pnl, name, executionPrice, originalQuantity, originDirection, orderId, isVirtualTrade);
        }

        public override void OnDetachEvents()
        {
            // Base detach runs first, then the margin subscription is released.
            base.OnDetachEvents();
            _marginSubscription?.Dispose();
        }
    }
}
