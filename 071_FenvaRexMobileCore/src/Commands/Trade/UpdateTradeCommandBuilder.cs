/*
 * Updates an open trade from its confirmation view model. It reads the current market price,
 * builds an update request with take-profit, stop-loss, rollover and quantity settings, and sends
 * it through the trade repository. An error response becomes an exception; otherwise it reloads
 * open positions and refreshes the view model with the updated position. Each step awaits the one
 * before it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    public class UpdateTradeCommandBuilder : AsyncGuardedDataContextCommandBuilder<ITradeConfirmationViewModel>, IUpdateTradeCommandBuilder
    {
        private readonly ITradeRepository _tradeRepository;
        private readonly ITradeTransactionFactory _tradeTransactionFactory;
        private readonly IMarketPriceObserver _marketPriceObserver;
        private readonly ITradeResponseService _tradeResponseService;
        private readonly IOpenPositionsPool _openPositionsPool;

        public UpdateTradeCommandBuilder(ITradeRepository tradeRepository, ITradeTransactionFactory tradeTransactionFactory,
            IMarketPriceObserver marketPriceObserver, ITradeResponseService tradeResponseService, IOpenPositionsPool openPositionsPool)
        {
            _tradeRepository = tradeRepository;
            _tradeTransactionFactory = tradeTransactionFactory;
            _marketPriceObserver = marketPriceObserver;
            _tradeResponseService = tradeResponseService;
            _openPositionsPool = openPositionsPool;
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            // TransactionResult must be set here, since its Market and Direction feed the price
            // lookup and the request.
            var trade = DataContext.TransactionResult;
            var marketPrice = await _marketPriceObserver.GetMarketPrice(trade.Market.Id);
            // A null Quantity is sent as 0m, so a view model with no quantity still produces a
            // request.
            var request = _tradeTransactionFactory.CreateUpdateTradeOrderRequest(DataContext.OrderId, DataContext.TakeProfitOption,
                DataContext.StopLossOption, trade.Market, trade.Direction, DataContext.Quantity ?? 0m, marketPrice,
                isAutoRolloverSelected: DataContext.IsAutoRolloverSelected, removeStopLossTransactionOption: DataContext.RemoveStopLossOption);
            var response = await _tradeRepository.UpdateTrade(request);

            // On an error, InvalidOperationException is thrown with the service's message, and the
            // positions are not refreshed.
            if (_tradeResponseService.TryGetResponseError(response, OrderType.Trade, out var error))
            {
                throw new InvalidOperationException(error.Message);
            }

            // Positions are refreshed before the lookup so it sees the update. If the position is
            // missing, the trade read at the start is kept.
            await _openPositionsPool.Refresh();
            DataContext.TransactionResult = await _openPositionsPool.GetPosition(DataContext.OrderId) ?? trade;
            await DataContext.Refresh();
        }
    }
}
