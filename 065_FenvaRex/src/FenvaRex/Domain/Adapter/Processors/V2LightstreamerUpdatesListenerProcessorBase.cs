/*
 * Implements the base class's two abstract steps with delegates given to the constructor, so a
 * concrete V2 processor needs no overrides. Subscription creation is forwarded to the supplied
 * function, and each update is mapped with the mapper into a notice.
 */
using System;
using FenvaRex.Domain.Listeners.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace FenvaRex.Domain.Adapter.Processors
{
    // A V2 stream: each update reaches the listeners as the change of one item under its client account.
    public abstract class V2LightstreamerUpdatesListenerProcessorBase<TDto, TChange> : LightstreamerUpdatesListenerProcessorBase<TDto>
    {
        private readonly Func<int, Action<TDto>, ILsTableSubscriptionData> _createSubscriptionData;
        private readonly Func<TDto, int> _clientAccountId;
        private readonly IMapper _mapper;

        protected V2LightstreamerUpdatesListenerProcessorBase(Func<int, Action<TDto>, ILsTableSubscriptionData> createSubscriptionData,
            Func<TDto, int> clientAccountId, IStreamingClient streamingClient, IUserRepository userRepository, IMapper mapper)
            : base(streamingClient, userRepository)
        {
            _createSubscriptionData = createSubscriptionData;
            _clientAccountId = clientAccountId;
            _mapper = mapper;
        }

        protected override ILsTableSubscriptionData CreateSubscriptionData(int clientAccountId, Action<TDto> onUpdate) =>
            _createSubscriptionData(clientAccountId, onUpdate);

        protected override ILightstreamerUpdatesDeliveredParams ToDeliveredParams(TDto dto) =>
            new LightstreamerUpdatesDeliveredParamsV2<TChange>(_clientAccountId(dto), new[] { _mapper.Map<TChange>(dto) });
    }
}
