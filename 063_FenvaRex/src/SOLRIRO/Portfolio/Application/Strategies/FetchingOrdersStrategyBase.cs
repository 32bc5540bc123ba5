namespace SOLRIRO.Portfolio.Application.Strategies;

using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions;

public abstract class FetchingOrdersStrategyBase
{
    protected FetchingOrdersStrategyBase(IOrdersRepository ordersRepository, IUserAccountIdsProvider userAccountIdsProvider)
    {
        OrdersRepository = ordersRepository.NotNull(nameof(ordersRepository));
        UserAccountIdsProvider = userAccountIdsProvider.NotNull(nameof(userAccountIdsProvider));
    }

    protected IOrdersRepository OrdersRepository { get; }
    protected IUserAccountIdsProvider UserAccountIdsProvider { get; }
}
