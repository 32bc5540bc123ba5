/*
 * Registers Mapster conversions into the app's Direction enum from two API direction enums and
 * from the fill action type.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using Mapster;
using ApiDirection = SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums.Direction;
using DmaDirection = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.Direction;
using FillPositionActionType = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.FillPositionActionType;
using Direction = FenvaRex.Domain.Enums.Direction;

namespace FenvaRex.Domain.Adapter.Maps
{
    public class DirectionMap : IMap
    {
        public void Register()
        {
            // Mapster's by-name strategy cannot read the app's enum (Long and Short repeat Buy's and Sell's numbers).
            TypeAdapterConfig<ApiDirection, Direction>.NewConfig().MapWith(src => src == ApiDirection.Sell ? Direction.Sell : Direction.Buy);
            // Only Sell maps to Sell; every other DMA direction value, including undefined ones,
            // becomes Buy, matching the API direction rule above.
            TypeAdapterConfig<DmaDirection, Direction>.NewConfig().MapWith(src => src == DmaDirection.Sell ? Direction.Sell : Direction.Buy);
            // Here the test is inverted: Open becomes Buy and every other fill action type becomes
            // Sell.
            TypeAdapterConfig<FillPositionActionType, Direction>.NewConfig().MapWith(src => src == FillPositionActionType.Open ? Direction.Buy : Direction.Sell);
        }
    }
}
