/*
 * Maps a streamed V2 order change onto stop-limit order history through one Mapster target
 * mapping. When Mapster supplies no existing destination, a new history item is built through the
 * factory. Otherwise the existing item is updated in place. Both paths map a missing expiry id to
 * GoodTillCancelled and pass the raw decimals from the change.
 */
using System.Linq.Expressions;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Adapter.Maps.LightstreamerChanges
{
    public class OrderV2ChangeToStopLimitOrderHistoryMap : IMap
    {
        private readonly IStopLimitOrderFactory _stopLimitOrderFactory;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IMapper _mapper;

        public OrderV2ChangeToStopLimitOrderHistoryMap(IStopLimitOrderFactory stopLimitOrderFactory, IFormattedDecimalFactory formattedDecimalFactory, IMapper mapper)
        {
            _stopLimitOrderFactory = stopLimitOrderFactory.NotNull(nameof(stopLimitOrderFactory));
            _formattedDecimalFactory = formattedDecimalFactory.NotNull(nameof(formattedDecimalFactory));
            _mapper = mapper;
        }
        
        public void Register()
        {
            TypeAdapterConfig<OrderV2Change, IStopLimitOrderHistory>.NewConfig().MapToTargetWith((src, existingDest) =>  MapToStopLimitOrderHistory(src, existingDest));
        }

        private IStopLimitOrderHistory MapToStopLimitOrderHistory(OrderV2Change src, IStopLimitOrderHistory existingDest)
        {
            // Mapster passes null when there is nothing to update, so this branch creates a new
            // item instead.
            if (existingDest == null)
                return MapToStopLimitOrderHistory(src);
            
            // A change without OrderExpiryId is treated as good-till-cancelled rather than being
            // mapped.
            var orderExpiry = src.OrderExpiryId.HasValue ? _mapper.Map<OrderApplicability>(src.OrderExpiryId) : OrderApplicability.GoodTillCancelled;
            // Only original quantity, trigger price, fill level, status and expiry are refreshed
            // on the existing item.
            existingDest.UpdateItem(src.OriginalQuantity, src.TriggerPrice, src.FillLevel, src.StatusId,orderExpiry);
            return existingDest;
        }

        private IStopLimitOrderHistory MapToStopLimitOrderHistory(OrderV2Change src)
        {
            var orderExpiry = src.OrderExpiryId.HasValue ? _mapper.Map<OrderApplicability>(src.OrderExpiryId.Value) : OrderApplicability.GoodTillCancelled;
            // The creation time is the clock at mapping time, not a time carried by the change.
            var createdDate = DateTimeProvider.UtcNow;
            // The account type is derived from the client account id through a registered Mapster
            // conversion.
            var accountType = _mapper.Map<AccountType>(src.ClientAccountId);
            // The first argument is null. The order id and currency id are converted to strings,
            // and the formatted decimal factory is passed in for the item to use itself.
            return _stopLimitOrderFactory.Create(null, src.MarketName, src.OrderId.ToString(), src.OrderTypeId, createdDate, src.OrderDirectionId, src.OriginalQuantity, src.TriggerPrice, src.StatusId, 
                orderExpiry, src.CurrencyId.ToString(), accountType, _formattedDecimalFactory, src.Quantity, src.FillLevel);
        }
    }
}
