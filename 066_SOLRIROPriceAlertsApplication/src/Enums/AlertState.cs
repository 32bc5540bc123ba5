/*
 * States of an alert. None, Active and Inactive take the implicit values 4, 5 and 6.
 */
namespace SOLRIRO.PriceAlerts.Application.Enums
{
    public enum AlertState
    {
        Added = 0,
        Updated = 1,
        Deleted = 2,
        Triggered = 3,
        None,
        Active,
        Inactive
    }
}
