/*
 * An interface that declares no members.
 */
namespace SOLRIRO.Watchlists.Contracts.Models;

public interface IMarketMembershipAggregate
{
}
