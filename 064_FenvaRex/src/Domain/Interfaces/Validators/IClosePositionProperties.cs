/*
 * Input for a close: the aggregate to close and an optional quantity to close.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;

namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IClosePositionProperties
    {
        public IPositionsAggregate PositionsAggregate { get; set; }

        public decimal? QuantityToClose { get; set; }
    }
}
