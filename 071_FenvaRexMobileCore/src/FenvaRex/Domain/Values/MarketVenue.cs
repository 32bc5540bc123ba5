/*
 * Closed set of venue kinds. The private constructor allows only the nested V1 and V2 records to
 * derive.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Values
{
    public abstract record MarketVenue
    {
        private MarketVenue()
        {
        }

        public sealed record V1 : MarketVenue;

        public sealed record V2(V2MarketType MarketType) : MarketVenue;
    }
}
