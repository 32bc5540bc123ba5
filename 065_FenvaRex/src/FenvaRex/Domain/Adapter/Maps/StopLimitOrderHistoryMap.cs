using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Infrastructure.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Adapter.Maps
{
    public class StopLimitOrderHistoryMap : Interfaces.IMap
    {
        private readonly IStopLimitOrderFactory _stopLimitOrderFactory;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IMapper _mapper;

        public StopLimitOrderHistoryMap(IStopLimitOrderFactory stopLimitOrderFactory, ICurrencyRepository currencyRepository, IMapper mapper, IFormattedDecimalFactory formattedDecimalFactory)
        {
            _stopLimitOrderFactory = stopLimitOrderFactory;
            _currencyRepository = currencyRepository;
            _formattedDecimalFactory = formattedDecimalFactory;
            _mapper = mapper;
        }

        private decimal GetPrice(SOLRIRO.FenvaRex.Endpoints.DMA.DTO.ExecutionReport src)
        {
            if (src.OrderStatus == OrderStatus.FILLED)
                return src.AveragePrice;

            return src.Direction == Direction.BUY ? src.StopPrice.GetValueOrDefault() : src.Price.GetValueOrDefault();
        }
    }
}
