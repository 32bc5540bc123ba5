/*
 * Wires the trade ticket V1 module into a DryIoc container by mapping interfaces from FenvaRex
 * Core and the SOLRIRO application layer to their implementations. Validator and option factories,
 * the stop-loss and take-profit services, pagination and the ticket storage are registered as
 * singletons. Actions, command builders, transaction factories and localized services use DryIoc's
 * default transient reuse, so each resolution builds a new instance. The digital gold FX fee
 * calculator comes from a delegate that reads its fee from the interesting items repository at
 * resolution time. Call AddTradeTicketV1Module while the container is being configured, before
 * anything resolves these services.
 */
using DryIoc;
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Mobile.Core.Actions.Positions;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Knockouts;
using FenvaRex.Mobile.Core.Actions.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Positions.Close;
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Trade;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Converters.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Factories.Options;
using FenvaRex.Mobile.Core.Factories.Orchestrators;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces;
using SOLRIRO.TradeTicketV1.Application.Actions.Trade;
using SOLRIRO.TradeTicketV1.Application.Calculators;
using SOLRIRO.TradeTicketV1.Application.Converters;
using SOLRIRO.TradeTicketV1.Application.Factories.PresentationObjects.Interfaces;
using SOLRIRO.TradeTicketV1.Application.Factories.Transactions;
using SOLRIRO.TradeTicketV1.Application.Factories.Transactions.Interfaces;
using SOLRIRO.TradeTicketV1.Application.Storage;
using SOLRIRO.TradeTicketV1.Contracts.Actions.Trade.Interfaces;

namespace SOLRIRO.TradeTicketV1.Infrastructure.Configuration;

/// <summary>
/// Keeps this registration-only class out of code coverage reports.
/// </summary>
[ExcludeFromCodeCoverage]
public static class TradeTicketV1ModuleStartup
{
    /// <summary>
    /// Extension method on the DryIoc container, so startup code can call it as
    /// container.AddTradeTicketV1Module() alongside other module setups.
    /// </summary>
    public static void AddTradeTicketV1Module(this IContainer container)
    {
        // Reuse.Singleton makes the container create one instance on first resolution and hand
        // that same instance to every consumer for the container's lifetime.
        container.Register<IClosePositionValidatorFactory, ClosePositionValidatorFactory>(Reuse.Singleton);
        container.Register<IStopLossValidatorFactory, StopLossValidatorFactory>(Reuse.Singleton);
        container.Register<ITakeProfitValidatorFactory, TakeProfitValidatorFactory>(Reuse.Singleton);

        // The global:: qualified names tie these bindings to the FenvaRex Core transaction
        // factories, because the SOLRIRO application transaction factories namespace is also
        // imported and a short name could then resolve to either.
        container.Register<global::FenvaRex.Mobile.Core.Factories.Transactions.Interfaces.IStopLimitTransactionFactory, global::FenvaRex.Mobile.Core.Factories.Transactions.StopLimitTransactionFactory>();
        container.Register<global::FenvaRex.Mobile.Core.Factories.Transactions.Interfaces.ITradeTransactionFactory, global::FenvaRex.Mobile.Core.Factories.Transactions.TradeTransactionFactory>();

        // No Reuse argument means transient, so every resolution constructs a fresh transaction
        // type factory.
        container.Register<ITransactionTypeFactory, TransactionTypeFactory>();

        container.Register<ITransactionLimitOptionOrchestratorFactory, TransactionLimitOptionOrchestratorFactory>();

        container.Register<INavigationActionItemsTradeTicketFactory, NavigationActionItemsTradeTicketFactory>();

        container.Register<IHedgingTransactionOptionFactory, HedgingTransactionOptionFactory>(Reuse.Singleton);

        // The implementation is named in full through its FenvaRex Core presentation objects
        // namespace, which is not among the imported namespaces, while the interface comes from
        // the SOLRIRO application presentation objects interfaces.
        container.Register<ITransactionSummaryPOTradeTicketV1Factory, global::FenvaRex.Mobile.Core.Factories.PresentationObjects.TransactionSummaryPOTradeTicketV1Factory>();
        // Only the interface is fully qualified here, which selects the FenvaRex Core options
        // interface while the implementation resolves through the imported namespaces.
        container.Register<global::FenvaRex.Mobile.Core.Factories.Options.Interfaces.IAutoRolloverTransactionOptionFactory, AutoRolloverTransactionOptionFactory>(Reuse.Singleton);

        container.Register<IKnockoutTransactionOptionFactory, KnockoutTransactionOptionFactory>(Reuse.Singleton);
        container.Register<IStopLossTransactionOptionFactory, StopLossTransactionOptionFactory>(Reuse.Singleton);
        container.Register<ITakeProfitTransactionOptionFactory, TakeProfitTransactionOptionFactory>(Reuse.Singleton);
        container.Register<IToleranceTransactionOptionFactory, ToleranceTransactionOptionFactory>(Reuse.Singleton);

        container.Register<IOrderTransactionFactory, OrderTransactionFactory>();
        container.Register<ITradeOrderConfirmationMessagePrepareParamsFactory, TradeOrderConfirmationMessagePrepareParamsFactory>();

        // Stop-loss and take-profit services are shared singletons, so any dependencies they
        // receive are held for as long as the container lives.
        container.Register<global::FenvaRex.Mobile.Core.Services.Interfaces.ITransactionStopLossService, global::FenvaRex.Mobile.Core.Services.TransactionStopLossService>(Reuse.Singleton);
        container.Register<ITransactionTakeProfitService, TransactionTakeProfitService>(Reuse.Singleton);

        container.Register<IPaginationService, PaginationService>(Reuse.Singleton);
        container.Register<ITradeResponseService, TradeResponseService>();
        container.Register<ITradeConfirmationMessageLocalizedService, TradeConfirmationMessageLocalizedService>();

        // Storage here resolves to the SOLRIRO.TradeTicketV1.Infrastructure.Storage namespace,
        // because a using directive imports only types and not namespaces. As a singleton, the
        // ticket storage is one wrapper over the shared IStorage.
        container.Register<ITradeTicketV1Storage, Storage.TradeTicketV1Storage>(Reuse.Singleton);
        container.Register<IClosePositionTradeInfoLocalizedService, ClosePositionTradeInfoLocalizedService>();
        // Position, knockout and trade actions and the command builders below are all transient,
        // so each view model or caller that asks for one gets its own instance.
        container.Register<IInitializeClosePositionsViewModelAction, InitializeClosePositionsViewModelAction>();
        container.Register<ICreateOrderAction, CreateOrderAction>();
        container.Register<ILoadPairedMarketAction, LoadPairedMarketAction>();
        container.Register<IInitializeKnockoutLevelsListAction, InitializeKnockoutLevelsListAction>();
        container.Register<IInitializeKnockoutTradeTicketViewModelAction, InitializeKnockoutTradeTicketViewModelAction>();
        container.Register<ILoadNextKnockoutLevelsCommandBuilder, LoadNextKnockoutLevelsCommandBuilder>();
        container.Register<IRefreshContextCommandBuilder, RefreshContextCommandBuilder>();
        container.Register<IChangeKnockoutMarketCommandBuilder, ChangeKnockoutMarketCommandBuilder>();
        container.Register<IPlaceTradeCommandBuilder, PlaceTradeCommandBuilder>();
        container.Register<ITradeOrderConfirmationMessagePrepareParamsFactory, TradeOrderConfirmationMessagePrepareParamsFactory>();
        container.Register<ITradeAction, TradeAction>();
        container.Register<INewTradeAction, NewTradeAction>();
        container.Register<ITradeResponseService, TradeResponseService>();
        container.Register<ISelectKnockoutLevelCommandBuilder, SelectKnockoutLevelCommandBuilder>();
        container.Register<ICloseMultiDirectionPositionsCommandBuilder, CloseMultiDirectionPositionsCommandBuilder>();
        container.Register<ICloseSameDirectionPositionsCommandBuilder, CloseSameDirectionPositionsCommandBuilder>();
        container.Register<IPlaceOrderCommandBuilder, PlaceOrderCommandBuilder>();
        container.Register<ITransactionViewModelPrepareCommandBuilder, TransactionViewModelPrepareCommandBuilder>();
        // Converters are registered transient as well, matching the actions that consume them.
        container.Register<IQuantityToLotsStringConverter, QuantityToLotsStringConverter>();
        container.Register<ITradeConfirmationMessageLocalizedService, TradeConfirmationMessageLocalizedService>();
        container.Register<IInitializeTransactionActionBase, InitializeTransactionActionBase>();
        container.Register<IShowTradeOrderConfirmationMessageAction, ShowTradeOrderConfirmationMessageAction>();
        container.Register<ICheckAndCancelDisabledAssociatedStopLimitsAction, CheckAndCancelDisabledAssociatedStopLimitsAction>();
        container.Register<ITradeTicketOnSuccessfulTransactionAction, TradeTicketOnSuccessfulTransactionAction>();
        container.Register<ISimulateKnockoutTradeAction, SimulateKnockoutTradeAction>();
        container.Register<IDigitalGoldEstimatedValueStringConverter, DigitalGoldEstimatedValueStringConverter>();

        // RegisterDelegate lets the container build the calculator from a value that is looked up
        // at runtime rather than from constructor injection. With no Reuse argument the delegate
        // runs again on every resolution.
        container.RegisterDelegate<IDigitalGoldFxFeeCalculator>(context =>
        {
            // The repository is resolved inside the delegate, so it is only needed when the
            // calculator is first requested and not while this method registers services.
            var interestingRepository = context.Resolve<global::FenvaRex.Domain.Repositories.Interfaces.IInterestingItemsRepository>();
            // Reads the fee as a decimal under the key DigitalGoldFXConversionFee, so each new
            // calculator picks up whatever value the repository holds at that moment.
            var fee = interestingRepository.GetItem<decimal>("DigitalGoldFXConversionFee");
            return new DigitalGoldFxFeeCalculator(fee);
        });
    }
}
