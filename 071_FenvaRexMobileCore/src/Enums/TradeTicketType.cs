/*
 * Five trade ticket kinds: full, mini, their knockout-term variants, and SprAndMob.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum TradeTicketType
    {
        Full,
        Mini,
        FullKnockoutTerm,
        MiniKnockoutTerm,
        SprAndMob
    }
}
