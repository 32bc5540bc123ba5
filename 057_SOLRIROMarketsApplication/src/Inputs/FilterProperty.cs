/*
 * Holds three visibility flags for a filter and compares equal to any IFilterProperty with the
 * same three flags, whatever its concrete type.
 */
using System;
using FenvaRex.Domain.Inputs.Interfaces;

namespace SOLRIRO.Markets.Application.Inputs
{
    public class FilterProperty: IFilterProperty
    {
        public bool Visible { get; set; }
        public bool IsUsed { get; set; }
        public bool Available { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is IFilterProperty filter)
            {
                return Visible == filter.Visible
                       && IsUsed == filter.IsUsed
                       && Available == filter.Available;
            }

            // Any object that is not an IFilterProperty falls back to object equality, which for
            // this class is reference identity.
            return base.Equals(obj);
        }
    }
}
