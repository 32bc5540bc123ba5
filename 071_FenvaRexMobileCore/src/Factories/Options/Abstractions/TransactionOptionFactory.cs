/*
 * Shared base for the transaction option factories. It keeps the user and currency repositories
 * and the limit-option orchestrator factory for subclasses to pass into the options they build. It
 * also chooses a title key from two keys that each subclass supplies.
 */
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Options.Abstractions
{
    public abstract class TransactionOptionFactory
    {
        protected readonly IUserRepository UserRepository;
        protected readonly ITransactionLimitOptionOrchestratorFactory OrchestratorFactory;
        protected readonly ICurrencyRepository CurrencyRepository;

        protected abstract string NfaOnTradeTitle { get; }
        protected abstract string DefaultTitle { get; }

        protected TransactionOptionFactory(
            IUserRepository userRepository,
            ITransactionLimitOptionOrchestratorFactory orchestratorFactory,
            ICurrencyRepository currencyRepository
            )
        {
            UserRepository = userRepository;
            OrchestratorFactory = orchestratorFactory;
            CurrencyRepository = currencyRepository;
        }

        /// <summary>
        /// Example: an NFA user in Create or Edit mode gets NfaOnTradeTitle, while the same user in
        /// any other mode, or a non-NFA user in any mode, gets DefaultTitle. The user is fetched on
        /// each call.
        /// </summary>
        protected string GetTitleKey(TransactionMode mode)
        {
            return UserRepository.GetUser().IsNfaUser && mode.IsOneOf(TransactionMode.Edit, TransactionMode.Create)
                ? NfaOnTradeTitle
                : DefaultTitle;
        }
    }
}
