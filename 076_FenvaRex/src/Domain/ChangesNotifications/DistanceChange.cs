/*
 * A price change type with no members beyond PriceChange.
 */
namespace FenvaRex.Domain.ChangesNotifications;

public class DistanceChange : PriceChange
{
}
