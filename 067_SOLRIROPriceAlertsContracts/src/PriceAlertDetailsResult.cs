/*
 * Immutable result that also carries an AlertCreated flag, which is not on the interface.
 */
namespace SOLRIRO.PriceAlerts.Contracts;

public class PriceAlertDetailsResult : IPriceAlertDetailsResult
{
    /// <summary>
    /// Only deleteAlert is required; e.g. (false, true, 7) reports a created alert with id 7.
    /// </summary>
    public PriceAlertDetailsResult(bool deleteAlert, bool alertCreated = false, int? alertId = null)
    {
        DeleteAlert = deleteAlert;
        AlertCreated = alertCreated;
        AlertId = alertId;
    }

    public bool DeleteAlert { get; }
    public bool AlertCreated { get; }
    public int? AlertId { get; }
}
