using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class PnLCalculationInput : IPnLCalculationInput
    {
        public PnLCalculationInput(IMarket market, Direction direction)
        {
            Market = market;
            Direction = direction;
        }

        public IMarket Market { get; }

        public Direction Direction { get; }
    }
}
