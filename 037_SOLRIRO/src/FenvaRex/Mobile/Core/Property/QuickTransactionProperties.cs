/*
 * Mutable holder for a quick trade's market, direction, quantity and hedge choice, satisfying the
 * transaction properties contract; each property simply reads or writes its backing field with no
 * validation or change notification.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Property
{
    public class QuickTransactionProperties : ITransactionProperties
    {
        private IMarket _market;
        private Direction _direction;
        /// <summary>
        /// Stays null until a quantity is assigned.
        /// </summary>
        private decimal? _quantity;
        private bool _isHedgeSelected;

        public IMarket Market
        {
            get => _market;
            set => _market = value;
        }

        public Direction Direction
        {
            get => _direction;
            set => _direction = value;
        }

        public decimal? Quantity
        {
            get => _quantity;
            set => _quantity = value;
        }

        public bool IsHedgeSelected
        {
            get => _isHedgeSelected;
            set => _isHedgeSelected = value;
        }
    }
}
