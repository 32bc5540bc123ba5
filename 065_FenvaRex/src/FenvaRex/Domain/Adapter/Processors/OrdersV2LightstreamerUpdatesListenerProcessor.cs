/*
 * Processes the orders V2 stream. All behaviour lives in the V2 base class: this constructor
 * passes the orders V2 factory's Create method and reads each update's account from
 * ClientAccountId, so notices carry OrderV2Change items.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;

namespace FenvaRex.Domain.Adapter.Processors
{
    [SingleInstanceIoCRegistration]
    public class OrdersV2LightstreamerUpdatesListenerProcessor : V2LightstreamerUpdatesListenerProcessorBase<OrderV2DTO, OrderV2Change>,
        IOrdersV2LightstreamerUpdatesListenerProcessor
    {
        public OrdersV2LightstreamerUpdatesListenerProcessor(IOrdersV2LsTableSubscriptionDataFactory dataFactory, IStreamingClient streamingClient,
            IUserRepository userRepository, IMapper mapper) : base(dataFactory.Create, dto => dto.ClientAccountId, streamingClient, userRepository, mapper)
        {
        }
    }
}
