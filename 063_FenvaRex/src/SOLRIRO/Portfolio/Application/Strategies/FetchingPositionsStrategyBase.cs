namespace SOLRIRO.Portfolio.Application.Strategies;

using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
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
