/*
 * Reads the stored alert notification method, which may be null.
 */
using SOLRIRO.PriceAlerts.Application.Enums;

namespace SOLRIRO.PriceAlerts.Application.Storage {
	public interface IPriceAlertsStorage {
		AlertNotificationMethod? GetNotificationSettings();
	}
}
