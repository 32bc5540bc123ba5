/*
 * Result contract carrying a delete flag and the optional id of an alert.
 */
namespace SOLRIRO.PriceAlerts.Contracts;

public interface IPriceAlertDetailsResult
{
    bool DeleteAlert { get; }
    int? AlertId { get; }
}
