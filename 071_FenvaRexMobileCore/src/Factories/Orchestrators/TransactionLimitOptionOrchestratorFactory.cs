/*
 * Creates a transaction limit option orchestrator by passing the selectable limit option and its
 * collaborators straight to the orchestrator's constructor, in the same order. The factory keeps
 * no state, so each call returns a new orchestrator bound only to the arguments given.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Orchestrators;
using FenvaRex.Mobile.Core.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Factories.Orchestrators;

public class TransactionLimitOptionOrchestratorFactory : ITransactionLimitOptionOrchestratorFactory
{
    public ITransactionLimitOptionOrchestrator Create(ISelectableTransactionLimitOption option,
        ITransactionLimitService transactionLimitService,
        IAssociatedPositionsCalculator associatedPositionsCalculator,
        IUserRepository userRepository,
        IOpenPositionsPool openPositionsPool,
        IMarketPriceObserver marketPriceObserver)
    {
        return new TransactionLimitOptionOrchestrator(option,
            transactionLimitService,
            associatedPositionsCalculator,
            userRepository,
            openPositionsPool,
            marketPriceObserver);
    }
}
