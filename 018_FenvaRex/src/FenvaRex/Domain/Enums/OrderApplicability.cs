/*
 * Order time validity. Several aliases share values: Gtd and Gtt both equal GoodTillDate (1),
 * Cancelled and GoodTilCancelled equal GoodTillCancelled (2), and Day equals GoodForDay (3).
 */
namespace FenvaRex.Domain.Enums
{
    public enum OrderApplicability
    {
        Disabled = 0,
        GoodTillDate = 1,
        GoodTillCancelled = 2,
        GoodForDay = 3,
        OnlyPosition = 4,
        Entry = 5,
        Gtd = GoodTillDate,
        Gtt = GoodTillDate,
        Cancelled = GoodTillCancelled,
        GoodTilCancelled = GoodTillCancelled,
        Day = GoodForDay,
    }
}
