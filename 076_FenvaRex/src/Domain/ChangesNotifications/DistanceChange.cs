namespace FenvaRex.Domain.ChangesNotifications
{
    /// <summary>A price change of the market that a distance (to an alert's level) is measured from.</summary>
    public class DistanceChange : PriceChange
    {
    }
}
