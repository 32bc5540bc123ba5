using System;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using Mapster;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;

namespace FenvaRex.Domain.Adapter.Maps
{
    /// <summary>
    /// The API's applicability text read as the app's applicability, by name. Mapster's own text-to-enum step cannot
    /// read this enum (its short names repeat the long names' numbers).
    /// </summary>
    public class OrderApplicabilityMap : IMap
    {
        public void Register()
        {
            TypeAdapterConfig<string, OrderApplicability>.NewConfig()
                .MapWith(src => string.IsNullOrEmpty(src) ? default : (OrderApplicability)Enum.Parse(typeof(OrderApplicability), src, true));
        }
    }
}
