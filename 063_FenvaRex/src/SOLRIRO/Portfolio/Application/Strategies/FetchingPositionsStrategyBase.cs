/*
 * Holds the positions repository and account id provider shared by position-fetching strategies.
 * The constructor checks each through NotNull, and subclasses read them through protected get-only
 * properties that are never reassigned.
 */
namespace SOLRIRO.Portfolio.Application.Strategies;

using global::FenvaRex.Domain.Repositories.Interfaces;
using global::FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions;

public abstract class FetchingPositionsStrategyBase
{
    protected FetchingPositionsStrategyBase(IPositionsRepository positionsRepository, IUserAccountIdsProvider userAccountIdsProvider)
    {
        PositionsRepository = positionsRepository.NotNull(nameof(positionsRepository));
        UserAccountIdsProvider = userAccountIdsProvider.NotNull(nameof(userAccountIdsProvider));
    }

    protected IPositionsRepository PositionsRepository { get; }
    protected IUserAccountIdsProvider UserAccountIdsProvider { get; }
}
