/*
 * Immutable parameter object for closing one order from a chart. It holds the order, a close-order
 * message, whether to navigate back on success, and the source of the request.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters
{
    public class CloseChartOrderParam : ICloseChartOrderParam
    {
        private readonly IOrder _order;
        private readonly string _closeOrderMessage;
        private readonly bool _shouldNavigateBackOnSuccess;
        private readonly CloseChartOrderSource _source;

        /// <summary>
        /// Omitting source gives CloseChartOrderSource.Unknown, the enum's zero value.
        /// </summary>
        public CloseChartOrderParam(IOrder order, string closeOrderMessage, bool shouldNavigateBackOnSuccess, CloseChartOrderSource source = CloseChartOrderSource.Unknown)
        {
            // A null order throws ArgumentNullException here, so every instance exposes a non-null
            // Order; the message is stored unchecked and may be null.
            _order = order ?? throw new ArgumentNullException(nameof(order));
            _closeOrderMessage = closeOrderMessage;
            _shouldNavigateBackOnSuccess = shouldNavigateBackOnSuccess;
            _source = source;
        }

        public IOrder Order => _order;
        public string CloseOrderMessage => _closeOrderMessage;
        public bool ShouldNavigateBackOnSuccess => _shouldNavigateBackOnSuccess;
        public CloseChartOrderSource Source => _source;
    }
}
