/*
 * Holds the active orders of the user's trading accounts in the inherited Items map, keyed by
 * account id with a list of orders each, and answers reads from it. List reads go through
 * ExecuteSafe and return copies built by the order factories, newest first. DMA orders are copied
 * with the DMA factory; other orders use CopyV2 while a cash-equity user is logged in and Copy
 * otherwise. Loading goes through the fetching-orders strategy context, and ReplaceItems stores
 * the result and settles the pending-update waits kept by the base class. Lookups by order id fall
 * back to the repository, and lookups by client order id can reload the spread-bet account first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces.Listeners;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Pools
{
    [SingleInstanceIoCRegistration]
    public class ActiveOrdersPool : ActiveTransactionsPool<IOrder>, IActiveOrdersPool
    {
        private readonly IOrdersRepository _ordersRepository;
        private readonly IOrderFactory _orderFactory;
        private readonly IDMAOrderFactory _dmaOrderFactory;
        private readonly IFetchingOrdersStrategyContext _fetchingOrdersStrategyContext;

        public ActiveOrdersPool(IActiveOrdersPoolLSUpdatesListener lightstreamerUpdatesListener,
            IUserRepository userRepository,
            IOrdersRepository ordersRepository,
            IOrderFactory orderFactory,
            IDMAOrderFactory dmaOrderFactory,
            IFetchingOrdersStrategyContext fetchingOrdersStrategyContext,
            ITryAgainService tryAgainService)
            : base(lightstreamerUpdatesListener,
                userRepository,
                tryAgainService)
        {
            _ordersRepository = ordersRepository.NotNull(nameof(ordersRepository));
            _orderFactory = orderFactory.NotNull(nameof(orderFactory));
            _dmaOrderFactory = dmaOrderFactory.NotNull(nameof(dmaOrderFactory));
            _fetchingOrdersStrategyContext = fetchingOrdersStrategyContext.NotNull(nameof(fetchingOrdersStrategyContext));
        }

        public async Task<IList<IOrder>> GetActiveOrders(int? maxResults = null)
        {
            // With a limit, the newest orders are picked before copying, so only that many copies
            // are made: with 10 pooled orders and maxResults 3, three are copied. The list is
            // sorted again by the copies' CreatedAt. A limit of 0 gives an empty list.
            if (maxResults.HasValue)
                return await ExecuteSafe(() =>
                    Items.Values.SelectMany(c => c)
                        .OrderByDescending(o => o.CreatedAt)
                        .Take(maxResults.Value)
                        .Select(x => x switch
                        {
                            IDMAOrder dmaOrder => dmaOrder.Copy(_dmaOrderFactory),
                            _ when UserRepository.IsCashEquityUserLoggedIn() => x.CopyV2(_orderFactory),
                            _ => x.Copy(_orderFactory)
                        })
                        .OrderByDescending(o => o.CreatedAt).ToList());

            // Without a limit every pooled order is copied.
            return await ExecuteSafe(GetCopiedOrders);
        }

        /// <summary>
        /// Unlike the list reads, this returns the pooled instance or the repository result, not a
        /// copy.
        /// </summary>
        public async Task<IOrder> GetOrder(int orderId)
        {
            return await ExecuteSafe(async () => await InnerGetOrder(orderId));
        }

        public async Task<IOrder> GetDMAOrder(string clientOrderId, bool updateIfNotFound)
        {
            return await ExecuteSafe(async () => await SafeGetDMAOrder(clientOrderId, updateIfNotFound));
        }

        public async Task<IList<IOrder>> GetActiveOrdersForMarket(MarketId marketId)
        {
            return await ExecuteSafe(() => GetOrdersForMarketSafe(marketId));
        }

        /// <summary>
        /// Loads every trading account through GetItems.
        /// </summary>
        protected override Task InitializeItems()
        {
            return LoadItemsForAllTradingAccounts(false);
        }

        protected override async Task<IDictionary<int, IList<IOrder>>> GetItems(IList<int> tradingAccountIds)
        {
            return await GetActiveOrdersAggregates(tradingAccountIds);
        }

        /// <summary>
        /// Only accounts present in newItems are overwritten; lists for other accounts stay as they
        /// were.
        /// </summary>
        protected override bool ReplaceItems(IDictionary<int, IList<IOrder>> newItems)
        {
            // A null result cancels every pending wait and reports that nothing was replaced.
            if (newItems == null)
            {
                ClearListOfOrdersThatNeedUpdate();
                return false;
            }

            foreach ((var key, var value) in newItems)
            {
                Items[key] = value;
            }

            // Waits for received orders are completed with true before the clear below, which
            // would otherwise cancel them.
            foreach (var item in newItems.Values.SelectMany(x => x))
            {
                SetOrdersAsUpdated(item);
            }

            // Any ids still pending after this load did not arrive, so their waiters are
            // cancelled.
            ClearListOfOrdersThatNeedUpdate();
            return true;
        }

        private Task<IDictionary<int, IList<IOrder>>> GetActiveOrdersAggregates(IList<int> tradingAccountIds)
        {
            return _fetchingOrdersStrategyContext.GetActiveOrders(tradingAccountIds, null, CancellationToken);
        }

        private IList<IOrder> GetCopiedOrders()
        {
            return Items.Values
                .SelectMany(c => c)
                .Select(x => x switch
                {
                    IDMAOrder dmaOrder => dmaOrder.Copy(_dmaOrderFactory),
                    _ when UserRepository.IsCashEquityUserLoggedIn() => x.CopyV2(_orderFactory),
                    _ => x.Copy(_orderFactory)
                })
                .OrderByDescending(o => o.CreatedAt).ToList();
        }

        /// <summary>
        /// The search covers all accounts. SingleOrDefault throws if two pooled orders share the
        /// id, and null sends the call to the repository.
        /// </summary>
        private async Task<IOrder> InnerGetOrder(int orderId)
        {
            var order = Items.Values
                .SelectMany(c => c)
                .SingleOrDefault(x => x.OrderId == orderId);

            if (order == null)
                return await _ordersRepository.GetOrder(orderId, CancellationToken);

            return order;
        }

        /// <summary>
        /// Returns the pooled DMA order that matches. If none matches and updateIfNotFound is set,
        /// a DMA user's spread-bet account is reloaded and the pool is searched again, so the
        /// result can still be null.
        /// </summary>
        private async Task<IOrder> SafeGetDMAOrder(string clientOrderId, bool updateIfNotFound)
        {
            var order = Items.Values.SelectMany(c => c).OfType<IDMAOrder>().SingleOrDefault(x => x.ClientOrderId == clientOrderId);

            // Without updateIfNotFound a missing order returns null at once.
            if (order != null || !updateIfNotFound)
                return order;

            // Without a user or the DMA role, no reload happens, but the second search still runs.
            if (UserRepository.TryGetUser(out var user) && user.Roles.IsDMAUser)
            {
                var tradingAccountId = user.GetTradingAccountId(AccountType.SpreadBet);
                await UpdateItems(new List<int>(){tradingAccountId}, true);
            }

            order = Items.Values.SelectMany(c => c).OfType<IDMAOrder>().SingleOrDefault(x => x.ClientOrderId == clientOrderId);

            return order;
        }

        /// <summary>
        /// The static Equals also handles a null market id and returns the pooled instances, not
        /// copies.
        /// </summary>
        private IList<IOrder> GetOrdersForMarketSafe(MarketId marketId)
        {
            return Items.Values.SelectMany(c => c).Where(x => Equals(x.Market.Id, marketId)).ToList();
        }
    }
}
