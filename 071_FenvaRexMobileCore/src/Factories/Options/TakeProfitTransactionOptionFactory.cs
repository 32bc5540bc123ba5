/*
 * Builds take-profit options for a market, either blank or pre-filled from an existing position or
 * another transaction result. Create(mode, market) picks the title key and passes the injected
 * services into a new TakeProfitSelectableTransactionOption. For a non-null result,
 * CreateFromTransactionResultBase stores the limit order's trigger price in _triggerPriceValue,
 * and SetInitialValues later reads that field as the price. The field must therefore be set before
 * values are filled. Positions also have their open price, knockout level and underlying price
 * copied before that step.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.Options.Abstractions;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Options;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.Factories.Options
{
    [ManualIoCRegistration]
    [SingleInstanceIoCRegistration]
    public class TakeProfitTransactionOptionFactory : TransactionOptionFactory, ITakeProfitTransactionOptionFactory
    {
        private readonly ITakeProfitValidatorFactory _validatorFactory;
        private readonly ITransactionTakeProfitService _transactionTakeProfitService;
        private readonly IAssociatedPositionsCalculator _associatedPositionsCalculator;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IMarketPriceObserver _marketPriceObserver;

        /// <summary>
        /// Holds the trigger price between CreateFromTransactionResultBase and SetInitialValues
        /// within one build. Each non-null build overwrites it and nothing clears it afterwards, so
        /// it is state shared by every call on this instance.
        /// </summary>
        private decimal? _triggerPriceValue;

        protected override string NfaOnTradeTitle => LocalisationStrings.AssociatedLimit;
        protected override string DefaultTitle => LocalisationStrings.TakeProfit;

        public TakeProfitTransactionOptionFactory(
            ICurrencyRepository currencyRepository,
            ITakeProfitValidatorFactory validatorFactory,
            ITransactionLimitOptionOrchestratorFactory orchestratorFactory,
            ITransactionTakeProfitService transactionTakeProfitService,
            IAssociatedPositionsCalculator associatedPositionsCalculator,
            IUserRepository userRepository,
            IOpenPositionsPool openPositionsPool,
            IMarketPriceObserver marketPriceObserver
        ) : base(userRepository, orchestratorFactory, currencyRepository)
        {
            _validatorFactory = validatorFactory;
            _transactionTakeProfitService = transactionTakeProfitService;
            _associatedPositionsCalculator = associatedPositionsCalculator;
            _openPositionsPool = openPositionsPool;
            _marketPriceObserver = marketPriceObserver;
        }

        public ITakeProfitSelectableTransactionOption Create(
            TransactionMode mode,
            IMarket market
            )
        {
            // The title resolves to AssociatedLimit for NFA users creating or editing, and to
            // TakeProfit otherwise.
            var titleKey = GetTitleKey(mode);
            return new TakeProfitSelectableTransactionOption(
                market,
                mode,
                CurrencyRepository,
                _validatorFactory,
                _transactionTakeProfitService,
                _associatedPositionsCalculator,
                OrchestratorFactory,
                UserRepository,
                _openPositionsPool,
                _marketPriceObserver,
                titleKey
            );
        }

        public ITakeProfitSelectableTransactionOption Create(
            TransactionMode mode,
            IMarket market,
            ITransactionResultBase transactionResultBase
        )
        {
            // Non-position results, including null, take the second branch, and null yields a
            // blank option.
            return transactionResultBase is IPosition position
                ? CreateAndInitializeValuesFromPosition(mode, market, position)
                : CreateAndInitializeValuesFromTransactionResultBase(mode, market, transactionResultBase);
        }

        private ITakeProfitSelectableTransactionOption CreateAndInitializeValuesFromTransactionResultBase(TransactionMode mode, IMarket market, ITransactionResultBase transactionResultBase)
        {
            var takeProffitOption = CreateFromTransactionResultBase(mode, market, transactionResultBase);
            // A null result leaves _triggerPriceValue unchanged. Skipping SetInitialValues here
            // keeps that earlier value from being used.
            if (transactionResultBase is null)
            {
                return takeProffitOption;
            }

            SetInitialValues(takeProffitOption, transactionResultBase);
            return takeProffitOption;
        }

        private ITakeProfitSelectableTransactionOption CreateAndInitializeValuesFromPosition(TransactionMode mode, IMarket market, IPosition position)
        {
            // This call stores the position's trigger price in _triggerPriceValue, which
            // SetInitialValues below depends on.
            var takeProfitOption = CreateFromTransactionResultBase(mode, market, position);
            if (position is null)
            {
                return takeProfitOption;
            }

            takeProfitOption.OpenPrice = position.OpenPrice.Value;
            takeProfitOption.KnockoutLevel = position.KnockoutLevel;

            // UnderlyingOpenPrice is set only when the position has an underlying price.
            if (position.UnderlyingPrice is { } underlyingOpenPrice)
            {
                takeProfitOption.UnderlyingOpenPrice = underlyingOpenPrice.Value;
            }

            SetInitialValues(takeProfitOption, position);

            return takeProfitOption;
        }

        private ITakeProfitSelectableTransactionOption CreateFromTransactionResultBase(TransactionMode mode, IMarket market, ITransactionResultBase transactionResultBase)
        {
            var takeProffitOption = Create(mode, market);
            if (transactionResultBase is null)
            {
                return takeProffitOption;
            }

            // Without a limit order or trigger price, the ?. chain gives null. A trigger equal to
            // FormattedDecimalFactory.EmptyDecimal also gives null, so only a real trigger price
            // is stored.
            _triggerPriceValue = transactionResultBase.LimitOrder?.TriggerPrice != FormattedDecimalFactory.EmptyDecimal
                ? transactionResultBase.LimitOrder?.TriggerPrice?.Value
                : default;
            return takeProffitOption;
        }

        private void SetInitialValues(ITakeProfitSelectableTransactionOption option, ITransactionResultBase transactionResultBase)
        {
            // Unlike the stop-loss factory, the price here is the stored trigger price rather than
            // a value read from the result. The option is selected exactly when a limit order id
            // exists, and orderId is that id cast to int?, or null.
            option.SetInitialValues(
                direction: transactionResultBase.Direction,
                orderId: (int?)transactionResultBase.LimitOrder?.OrderId,
                price: _triggerPriceValue,
                quantity: transactionResultBase.Quantity.Value,
                isSelected: transactionResultBase.LimitOrder?.OrderId is not null
            );
        }
    }
}
