/*
 * Registers a Mapster mapping that reads a V2 position change as a trade history row. The position
 * id becomes the order id, the open time becomes the execution time, and the original price
 * becomes the price. A missing quantity becomes zero. Market, PnL and commission fields are left
 * unset.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using Mapster;
using System.Linq.Expressions;

namespace FenvaRex.Domain.Adapter.Maps.LightstreamerChanges
{
    public class PositionV2ChangeToTradeHistoryMap : IMap
    {
        public void Register()
        {
            TypeAdapterConfig<PositionV2Change, ITradeHistory>.NewConfig().MapWith(src => MapToTradeHistory(src));
        }

        private ITradeHistory MapToTradeHistory(PositionV2Change src)
        {
            return new TradeHistory()
            {
                MarketName = src.MarketName,
                OrderId = src.PositionId,
                CurrencyId = src.CurrencyId,
                ExecutedDateTimeUtc = src.DateOpenedUtc,
                Direction = src.DirectionId,
                OriginalQuantity = src.Quantity ?? default,
                Price  =  src.OriginalPrice
            };
        }
    }
}
