/*
 * Ways to calculate a trigger level. KnockoutLevel is the only member and is zero.
 */
namespace FenvaRex.Domain.Enums
{
    public enum TriggerLevelCalculationType
    {
        KnockoutLevel,
    }
}
