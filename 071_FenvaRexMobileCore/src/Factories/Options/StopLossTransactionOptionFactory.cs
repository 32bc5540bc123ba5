/*
 * Builds stop-loss options for a market, either blank or pre-filled from an existing position or
 * another transaction result. Every path starts from Create(mode, market), which picks the title
 * key and the default stop type and passes all injected services into a new
 * StopLossSelectableTransactionOption. The three-argument Create sends positions through
 * CreateAndInitializeValuesFromPosition, which copies open price, knockout level and underlying
 * price before filling values, and sends anything else through CreateFromTransactionResultBase.
 * Each path fills initial values at most once. The default stop type is read from the
 * interesting-items repository on every call.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Options.Abstractions;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Options;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Factories.Options
{
    [ManualIoCRegistration]
    public class StopLossTransactionOptionFactory : TransactionOptionFactory, IStopLossTransactionOptionFactory
    {
        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly IStopLossValidatorFactory _validatorFactory;
        private readonly ITransactionStopLossService _transactionStopLossService;
        private readonly IAssociatedPositionsCalculator _associatedPositionsCalculator;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IMarketPriceObserver _marketPriceObserver;

        /// <summary>
        /// The title resolves to AssociatedStop for NFA users creating or editing, and to StopLoss
        /// otherwise (see GetTitleKey).
        /// </summary>
        protected override string NfaOnTradeTitle => LocalisationStrings.AssociatedStop;
        protected override string DefaultTitle => LocalisationStrings.StopLoss;


        public StopLossTransactionOptionFactory(
            ICurrencyRepository currencyRepository,
            IInterestingItemsRepository interestingItemsRepository,
            IStopLossValidatorFactory validatorFactory,
            ITransactionLimitOptionOrchestratorFactory orchestratorFactory,
            ITransactionStopLossService transactionStopLossService,
            IAssociatedPositionsCalculator associatedPositionsCalculator,
            IUserRepository userRepository,
            IOpenPositionsPool openPositionsPool,
            IMarketPriceObserver marketPriceObserver
        ) : base(userRepository, orchestratorFactory, currencyRepository)
        {
            _interestingItemsRepository = interestingItemsRepository;
            _validatorFactory = validatorFactory;
            _transactionStopLossService = transactionStopLossService;
            _associatedPositionsCalculator = associatedPositionsCalculator;
            _openPositionsPool = openPositionsPool;
            _marketPriceObserver = marketPriceObserver;
        }

        public IStopLossSelectableTransactionOption Create(
            TransactionMode mode,
            IMarket market)
        {
            var titleKey = GetTitleKey(mode);
            return new StopLossSelectableTransactionOption(
                market,
                CurrencyRepository,
                _interestingItemsRepository,
                _validatorFactory,
                _transactionStopLossService,
                OrchestratorFactory,
                _associatedPositionsCalculator,
                UserRepository,
                _openPositionsPool,
                _marketPriceObserver,
                mode,
                titleKey,
                GetDefaultStopLossType()
            );
        }

        public IStopLossSelectableTransactionOption Create(TransactionMode mode, IMarket market, ITransactionResultBase transactionResultBase)
        {
            // A null result fails the pattern, so it goes to CreateFromTransactionResultBase and
            // yields a blank option.
            return transactionResultBase is IPosition position
                ? CreateAndInitializeValuesFromPosition(mode, market, position)
                : CreateFromTransactionResultBase(mode, market, transactionResultBase);
        }

        private IStopLossSelectableTransactionOption CreateAndInitializeValuesFromPosition(TransactionMode mode, IMarket market, IPosition position)
        {
            // This returns an option without initial values, because
            // CreateFromTransactionResultBase skips positions. The values are filled once, below,
            // after the position's prices are copied.
            var stopLossOption = CreateFromTransactionResultBase(mode, market, position);
            if (position is null)
            {
                return stopLossOption;
            }

            stopLossOption.OpenPrice = position.OpenPrice.Value;
            stopLossOption.KnockoutLevel = position.KnockoutLevel;

            // UnderlyingOpenPrice is set only when the position has an underlying price; otherwise
            // the option keeps whatever Create gave it.
            if (position.UnderlyingPrice is { } underlyingOpenPrice)
            {
                stopLossOption.UnderlyingOpenPrice = underlyingOpenPrice.Value;
            }

            SetInitialValues(stopLossOption, position);

            return stopLossOption;
        }

        private IStopLossSelectableTransactionOption CreateFromTransactionResultBase(TransactionMode mode, IMarket market, ITransactionResultBase transactionResultBase)
        {
            var stopLossOption = Create(mode, market);
            if (transactionResultBase is null)
            {
                return stopLossOption;
            }

            // Positions are skipped here because CreateAndInitializeValuesFromPosition fills them
            // itself. Without this check, a position's values would be set twice.
            if (transactionResultBase is not IPosition)
            {
                SetInitialValues(stopLossOption, transactionResultBase);
            }

            return stopLossOption;
        }

        private void SetInitialValues(IStopLossSelectableTransactionOption option, ITransactionResultBase transactionResultBase)
        {
            var defaultStopLossType = GetDefaultStopLossType();
            // isSelected is true exactly when the result carries a stop order id, so a result
            // without a stop order opens unselected with a null order id. Stop type and trailing
            // points are derived from the result, with the configured default type passed in.
            option.SetInitialValues(
                direction: transactionResultBase.Direction,
                orderId: (int?)transactionResultBase.StopOrder?.OrderId,
                price: transactionResultBase.GetPrice(),
                quantity: transactionResultBase.Quantity.Value,
                isSelected: transactionResultBase.StopOrder?.OrderId is not null,
                stopLossType: transactionResultBase.GetStopLossType(defaultStopLossType),
                pointsForTrailingValue: transactionResultBase.GetTrailingPoints(defaultStopLossType),
                isTypeSelectionActive: true
            );
        }

        private StopLossType? GetDefaultStopLossType()
        {
            DefaultStopTypeKey? stopTypeResult = default;
            // If the repository or the item is null, the ?. chain skips parsing and stopTypeResult
            // stays null. The discard drops the parse result.
            _ = _interestingItemsRepository?.GetItem("DefaultStopType")?.TryParseEnum<DefaultStopTypeKey>(out stopTypeResult);
            // Each of the three key values maps to the StopLossType of the same name; for example,
            // a parsed DefaultStopTypeKey.TSLP gives StopLossType.TSLP. Anything else, including
            // no value, takes the default arm.
            return stopTypeResult switch
            {
                DefaultStopTypeKey.GSLP => StopLossType.GSLP,
                DefaultStopTypeKey.STPL => StopLossType.STPL,
                DefaultStopTypeKey.TSLP => StopLossType.TSLP,
                _ => default
            };
        }
    }
}
