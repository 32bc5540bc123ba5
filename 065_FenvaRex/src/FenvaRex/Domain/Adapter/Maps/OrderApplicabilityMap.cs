/*
 * Registers a string-to-OrderApplicability conversion: null or empty text gives the enum's default
 * value, anything else is parsed by name ignoring case, and an unknown name throws
 * ArgumentException.
 */
using System;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using Mapster;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;

namespace FenvaRex.Domain.Adapter.Maps
{
    public class OrderApplicabilityMap : IMap
    {
        public void Register()
        {
            TypeAdapterConfig<string, OrderApplicability>.NewConfig()
                .MapWith(src => string.IsNullOrEmpty(src) ? default : (OrderApplicability)Enum.Parse(typeof(OrderApplicability), src, true));
        }
    }
}
