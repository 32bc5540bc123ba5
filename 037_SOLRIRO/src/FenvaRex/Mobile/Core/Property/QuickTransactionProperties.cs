using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Property
{
    public class QuickTransactionProperties : ITransactionProperties
    {
        private IMarket _market;
        private Direction _direction;
        private decimal? _quantity;
        private bool _isHedgeSelected;

        public IMarket Market
        {
            set => _market = value;
        }

        public Direction Direction
        {
            set => _direction = value;
        }

        public decimal? Quantity
        {
            set => _quantity = value;
        }

        public bool IsHedgeSelected
        {
            set => _isHedgeSelected = value;
        }
    }
}
