/*
 * Static helpers that turn domain trade requests into API DTOs. They resolve the trading account
 * id for a market, map the domain direction to the API direction, and build the if-done list of
 * stop/limit and knockout orders attached to a request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using ApiDirection = SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums.Direction;
using Direction = FenvaRex.Domain.Enums.Direction;

namespace FenvaRex.Domain.Adapter.Repositories
{
    public static class TransactionRequestDTOFactory
    {
        /// <summary>
        /// Maps the market's settings type to an AccountType with Mapster, then asks the current
        /// user for the matching account id.
        /// </summary>
        public static int GetTradingAccountId(IUserRepository userRepository, IMapper mapper, IMarket market) =>
            userRepository.GetUser().GetTradingAccountId(mapper.Map<AccountType>(market.MarketSettingsType));

        /// <summary>
        /// Every value other than Sell becomes ApiDirection.Buy.
        /// </summary>
        public static ApiDirection ToApiDirection(Direction direction) => direction == Direction.Sell ? ApiDirection.Sell : ApiDirection.Buy;

        public static ApiIfDoneDTO[] GetIfDone(ITransactionRequest request, ILimitRequest limitRequest)
        {
            var ifDone = new List<ApiIfDoneDTO>();
            // Stop and limit share one entry, and either side may be null inside it.
            if (request.StopRequest != null || limitRequest != null)
                ifDone.Add(new ApiIfDoneDTO { Stop = ToStopLimit(request.StopRequest), Limit = ToStopLimit(limitRequest) });
            // A knockout goes in its own entry, as a stop with no limit.
            if (request.KnockoutRequest != null)
                ifDone.Add(new ApiIfDoneDTO { Stop = ToStopLimit(request.KnockoutRequest) });

            // With no stop, limit or knockout, this returns null instead of an empty array.
            return ifDone.Any() ? ifDone.ToArray() : null;
        }

        /// <summary>
        /// TrailingDistance is filled only when the request also implements IStopRequest; otherwise
        /// it stays null.
        /// </summary>
        private static ApiStopLimitOrderDTO ToStopLimit(IStopLimitRequest request) => request == null ? null : new ApiStopLimitOrderDTO
        {
            Direction = ToApiDirection(request.Direction),
            Quantity = request.Quantity,
            TriggerPrice = request.TriggerPrice,
            TrailingDistance = (request as IStopRequest)?.TrailingDistance,
        };
    }
}
