/*
 * Take-profit option built on the shared limit option. Its construction and its price, points and
 * profit handling come from the base. The validator is created by the factory for the mode and
 * reads the option's current state through a lambda. Dirtiness adds a check of the price against
 * its initial value.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Options.Abstractions;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Options
{
    public class TakeProfitSelectableTransactionOption : SelectableTransactionLimitOption, ITakeProfitSelectableTransactionOption, ITakeProfitProperties
  {
        #region Constructors

        public TakeProfitSelectableTransactionOption(IMarket market, TransactionMode mode,
            ICurrencyRepository currencyRepository,
            ITakeProfitValidatorFactory validatorFactory, ITransactionTakeProfitService transactionTakeProfitService,
            IAssociatedPositionsCalculator associatedPositionsCalculator,
            ITransactionLimitOptionOrchestratorFactory orchestratorFactory,
            IUserRepository userRepository, IOpenPositionsPool openPositionsPool,
            IMarketPriceObserver marketPriceObserver, string titleKey)
            : base(
                market, currencyRepository, transactionTakeProfitService,
                orchestratorFactory, associatedPositionsCalculator, userRepository, openPositionsPool, marketPriceObserver, mode, titleKey)
        {
            // The lambda returns this instance, so validation always sees the current values and
            // not a snapshot taken at construction.
            Validator = validatorFactory.Create(mode, () => this);
        }

        #endregion

        #region Properties
        #region Public methods

        /// <summary>
        /// An unselected option compares its initial price with null, so dropping a previously set
        /// take-profit counts as a change.
        /// </summary>
        public override bool IsDirty => base.IsDirty || InitialPriceValue != (Selected ? PriceValue : null);

        /// <summary>
        /// The explicit implementation exposes the protected base flag through
        /// IStopLimitProperties.
        /// </summary>
        bool IStopLimitProperties.ShouldValidate => base.ShouldValidate;

        #endregion
        #endregion
    }
}
