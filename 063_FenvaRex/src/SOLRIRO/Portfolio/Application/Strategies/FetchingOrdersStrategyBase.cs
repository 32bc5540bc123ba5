/*
 * Holds the orders repository and account id provider that order-fetching strategies share. The
 * constructor checks each through NotNull, and subclasses read them through read-only properties
 * that are set once.
 */
namespace SOLRIRO.Portfolio.Application.Strategies;

using global::FenvaRex.Domain.Repositories.Interfaces;
using global::FenvaRex.Domain.Services.Interfaces;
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
