/*
 * Builds PriceAlertDTO update payloads for the Lightstreamer price alerts mock. It also keeps a
 * ReadJsonFileFunc delegate supplied at construction.
 */
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Enums;
using SOLRIRO.Mocks.DataProviders.Delegates;
using SOLRIRO.Mocks.DataProviders.Readers;
using NLog;

namespace SOLRIRO.Mocks.DataProviders.Factories
{
    public class PriceAlertsResponseFactory
    {
        private readonly ReadJsonFileFunc _readFileFunc;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PriceAlertsResponseFactory(ReadJsonFileFunc readFileFunc)
        {
            _readFileFunc = readFileFunc;
        }

        /// <summary>
        /// Copies the four arguments into a new DTO, and every other member keeps its default
        /// value. LsMockedDataProvidersManager.UpdateAlertAsync passes the result straight to the
        /// price alerts provider.
        /// </summary>
        public PriceAlertDTO CreateUpdate(int alertId, decimal fillRate, AlertState alertState, AlertDirection direction) =>
            new() { AlertId = alertId, FillRate = fillRate, AlertState = alertState, Direction = direction };
    }
}
