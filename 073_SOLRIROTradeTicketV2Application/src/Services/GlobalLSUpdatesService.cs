/*
 * Turns order-change batches from the injected orders processor into an Rx stream. The service
 * registers itself with the processor as a change listener. When a batch arrives as the
 * OrderV2Change variant of the delivered parameters, its change list is pushed to every current
 * subscriber of Delivered. Batches of other parameter types are ignored, and so are the enqueue
 * and undelivered-timeout callbacks.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Listeners.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using Mapster;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.TradeTicketV2.Application.Services
{
    [SingleInstanceIoCRegistration]
    public class GlobalLSUpdatesService : IGlobalLSUpdatesService,
        ILightstreamerChangeListener
    {
        /// <summary>
        /// A hot subject that is never completed, so subscribers get only the batches delivered
        /// after they subscribe.
        /// </summary>
        private readonly Subject<IList<OrderV2Change>> _onDelivered;

        private readonly IOrdersV2LightstreamerUpdatesListenerProcessor _ordersV2LightstreamerUpdatesListenerProcessor;

        public GlobalLSUpdatesService(
            IOrdersV2LightstreamerUpdatesListenerProcessor ordersV2LightstreamerUpdatesListenerProcessor)
        {
            _ordersV2LightstreamerUpdatesListenerProcessor = ordersV2LightstreamerUpdatesListenerProcessor;

            _onDelivered = new Subject<IList<OrderV2Change>>();
        }

        #region IGlobalLSUpdatesService implementation

        public void StartListening()
        {
            // Removes this instance before adding it, so calling StartListening again does not
            // leave an earlier registration in place.
            StopListening();

            _ordersV2LightstreamerUpdatesListenerProcessor.AddChangesListener(this);
        }

        public void StopListening()
        {
            _ordersV2LightstreamerUpdatesListenerProcessor.RemoveChangesListener(this);
        }

        /// <summary>
        /// Exposed only as IObservable through the explicit interface, so callers can subscribe but
        /// cannot push changes themselves.
        /// </summary>
        IObservable<IList<OrderV2Change>> IGlobalLSUpdatesService.Delivered => _onDelivered;

        #endregion

        #region ILightstreamerChangeListener implementation

        public Task LightstreamerUpdatesDelivered(ILightstreamerUpdatesDeliveredParams
            lightstreamerUpdatesDeliveredParams)
        {
            // Any other parameter type emits nothing, yet the returned task still completes
            // normally.
            if (lightstreamerUpdatesDeliveredParams is
                LightstreamerUpdatesDeliveredParamsV2<OrderV2Change> updatesDeliveredParams)
            {
                _onDelivered.OnNext(updatesDeliveredParams.CollectionChanges);
            }
            
            return Task.CompletedTask;
        }

        public void LightstreamerUpdateEnqueued(string id)
        {
            //Nothing to do here.
        }

        public void OnUndeliveredUpdateTimeout(ILightstreamerUpdatesUndeliveredParameter
            lightstreamerUpdatesDeliveredParams)
        {
            //Nothing to do here.
        }

        #endregion
    }
}
