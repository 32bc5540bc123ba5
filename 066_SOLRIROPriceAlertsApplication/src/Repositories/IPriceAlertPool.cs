/*
 * Restartable pool of IPriceAlert items, with no members beyond its base.
 */
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Repositories;

public interface IPriceAlertPool : IRestartablePool<IPriceAlert>
{
}
