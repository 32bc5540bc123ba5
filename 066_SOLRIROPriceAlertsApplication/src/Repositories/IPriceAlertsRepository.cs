/*
 * Asynchronous contract for loading all price alerts as one aggregate, deleting an alert by id for
 * a bool result, and saving an alert for an int result.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Collections.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Repositories {
	public interface IPriceAlertsRepository {
		Task<IPriceAlertsAggregate> GetPriceAlertsAggregate(CancellationToken ct = default);

		Task<bool> DeletePriceAlert(int alertId, CancellationToken ct = default);

		Task<int> SavePriceAlert(IPriceAlert priceAlert, CancellationToken ct = default);
	}
}
