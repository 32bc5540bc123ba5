/*
 * Declares a factory that builds a transaction limit option orchestrator around one selectable
 * limit option. Each call to Create supplies every collaborator as a parameter: the limit
 * calculation service, the associated positions calculator, the user repository, the open
 * positions pool and a market price observer.
 */
using FenvaRex.Mobile.Core.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces
{
    public interface ITransactionLimitOptionOrchestratorFactory
    {
        ITransactionLimitOptionOrchestrator Create(
            ISelectableTransactionLimitOption option,
            ITransactionLimitService transactionLimitService,
            IAssociatedPositionsCalculator associatedPositionsCalculator,
            IUserRepository userRepository,
            IOpenPositionsPool openPositionsPool,
            IMarketPriceObserver marketPriceObserver);
    }
}
