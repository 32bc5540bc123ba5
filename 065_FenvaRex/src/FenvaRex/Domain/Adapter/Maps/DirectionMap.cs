using FenvaRex.Domain.Adapter.Maps.Interfaces;
using Mapster;
using ApiDirection = SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums.Direction;
using DmaDirection = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.Direction;
using FillPositionActionType = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.FillPositionActionType;
using Direction = FenvaRex.Domain.Enums.Direction;

namespace FenvaRex.Domain.Adapter.Maps
{
    /// <summary>
    /// The API's directions (Buy = 0, Sell = 1; DMA: '1', '2') read as the app's (Buy = 1, Sell = 2): by name, not by number.
    /// A fill's action (cash equity, crypto: positions are only bought) reads as a buy when it opens, else as a sell.
    /// </summary>
    public class DirectionMap : IMap
    {
        public void Register()
        {
            // Mapster's by-name strategy cannot read the app's enum (Long and Short repeat Buy's and Sell's numbers).
            TypeAdapterConfig<ApiDirection, Direction>.NewConfig().MapWith(src => src == ApiDirection.Sell ? Direction.Sell : Direction.Buy);
            TypeAdapterConfig<DmaDirection, Direction>.NewConfig().MapWith(src => src == DmaDirection.Sell ? Direction.Sell : Direction.Buy);
            TypeAdapterConfig<FillPositionActionType, Direction>.NewConfig().MapWith(src => src == FillPositionActionType.Open ? Direction.Buy : Direction.Sell);
        }
    }
}
