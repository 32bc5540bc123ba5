/*
 * Lists chart time frames from shortest to longest; members take implicit values from zero, so
 * reordering changes them.
 */
namespace FenvaRex.Domain.Enums.Chart;

public enum TimeFrame
{
    OneMinute,

    TwoMinutes,

    ThreeMinutes,

    FiveMinutes,

    TenMinutes,

    FifteenMinutes,

    ThirtyMinutes,

    OneHour,

    TwoHours,

    FourHours,

    EightHours,

    OneDay,

    OneWeek,
    OneMonth
}
