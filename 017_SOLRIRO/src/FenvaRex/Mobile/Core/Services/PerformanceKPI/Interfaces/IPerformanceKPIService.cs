/*
 * Times user flows: Start opens a timed entry and replaces any open one of the same name, End
 * closes it for batched sending, and Cancel drops it unsent.
 */
namespace FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces
{
    public interface IPerformanceKPIService
    {
        void StartMeasureLogin();
        void StartMeasureLoginFingerprint();
        void StartMeasureLoginFace();
        void StartMeasureDealTime();
        void StartMeasureDealTicket();
        void StartMeasureChart();
        void StartMeasureMarketSearch();
        void CancelMeasureChart();
        void CancelMeasureMarketSearch();
        void CancelMeasureLogin();
        void CancelMeasureDealTicket();
        void CancelMeasureDealTime();
        void CancelAllMeasurements();
        /// <summary>
        /// Matching is by substring, so this can also end a fingerprint or face login.
        /// </summary>
        void EndMeasureLogin();
        void EndMeasureDealTime();
        void EndMeasureDealTicket();
        void EndMeasureChart();
        void EndMeasureMarketSearch();
    }
}
