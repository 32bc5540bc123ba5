/*
 * Registers the trade ticket module's storage, presentation-object factories, data services,
 * confirmation and dialog services with a DryIoc container, mapping each interface to its
 * implementation. AddTradeTicketV2Module is an extension on IContainer and has to run before any
 * of these services are resolved, since the container only knows them once they are registered.
 * Most registrations pass no reuse and so take the container's default reuse, while the snackbar,
 * RFQ update handler, global updates and session services are singletons. Registration order does
 * not matter here, as DryIoc resolves constructor dependencies at resolve time.
 */
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.Snackbar;
using DryIoc;
using FenvaRex.Domain.Calculators;
using SOLRIRO.TradeTicketV2.Application.Actions;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Constants;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Services;
using SOLRIRO.TradeTicketV2.Application.Services.DataServices;
using SOLRIRO.TradeTicketV2.Application.Services.Dialog;
using SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations;
using SOLRIRO.TradeTicketV2.Application.Services.OperationConfirmations.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Storage;
using SOLRIRO.TradeTicketV2.Infrastructure.Storage;

namespace SOLRIRO.TradeTicketV2.Infrastructure.Configuration;

[ExcludeFromCodeCoverage]
public static class TradeTicketV2ModuleStartup
{
    public static void AddTradeTicketV2Module(this IContainer container)
    {
        // TradeTicketV2Storage takes an IStorage in its constructor, which this method does not
        // register, so the container must already have one before the storage is resolved.
        container.Register<ITradeTicketV2Storage, TradeTicketV2Storage>();

        //Factories
        container.Register<IOrderDetailsOrderTypesPOFactory, OrderDetailsOrderTypesPOFactory>();
        container.Register<ITradeTicketCashEquityLimitOrderPOFactory, TradeTicketCashEquityLimitOrderPOFactory>();
        container.Register<ITradeTicketCashEquityMarketOrderPOFactory, TradeTicketCashEquityMarketOrderPOFactory>();
        container.Register<ITradeTicketCashEquityRFQOrderPOFactory, TradeTicketCashEquityRfqOrderPOFactory>();
        container.Register<ITradeTicketCashEquityStopOrderPOFactory, TradeTicketCashEquityStopOrderPOFactory>();
        container.Register<ICashEquityOrderSummaryV2POFactory, CashEquityOrderSummaryV2POFactory>();
        container.Register<ICashEquityOrderSummaryV2Factory, CashEquityOrderSummaryV2Factory>();

        container.Register<ITradeOrderConfirmationV2ParamsFactory, TradeOrderConfirmationV2ParamsFactory>();
        // Registered as its own concrete type with no interface, so consumers resolve
        // QuantityFromNotionalValueCalculator directly.
        container.Register<QuantityFromNotionalValueCalculator>();

        container.Register<ITradeTicketCryptoMarketOrderPOFactory, TradeTicketCryptoMarketOrderPOFactory>();
        container.Register<ICryptoOrderSummaryV2POFactory, CryptoOrderSummaryV2POFactory>();
        container.Register<INavigateToCryptoTradeConfirmation, NavigateToCryptoTradeConfirmation>();

        container.Register<ICashEquityTradeTicketOrderTypesPOFactory, CashEquityTradeTicketOrderTypesPOFactory>();
        container.Register<ICryptoTradeTicketOrderTypesPOFactory, CryptoTradeTicketOrderTypesPOFactory>();

        //DataServices
        container.Register<IOrderDataService, OrderDataService>();
        container.Register<ITradeDataService, TradeDataService>();

        container.Register<ITradeTicketV2PreferredTransactionTypeService, TradeTicketV2PreferredTransactionTypeService>();
        // Singleton, so every consumer shares one snackbar service instance and any state it
        // keeps.
        container.Register<IOrdersV2SnackbarService, OrdersV2SnackbarService>(Reuse.Singleton);

        container.Register<ICashEquityOperationConfirmationService, CashEquityOperationConfirmationService>();

        // These three are singletons: one instance lives for the container's lifetime and is
        // shared by every consumer resolved from it.
        container.Register<IRfqV2UpdatesResponseHandler, RfqV2UpdatesResponseHandler>(Reuse.Singleton);
        container.Register<IGlobalLSUpdatesService, GlobalLSUpdatesService>(Reuse.Singleton);
        container.Register<IOrderV2SessionService, OrderV2SessionService>(Reuse.Singleton);

        container.Register<IOrdersV2MessageBuilder, OrdersV2MessageBuilder>();
        container.Register<IOrdersV2DialogService, OrdersV2DialogService>();

        container.Register<IMarketStatusUpdateDelayProvider, MarketStatusUpdateDelayProvider>();
    }
}
