/*
 * Read-only holder for a trade's market, direction, optional quantity and hedge choice, set once
 * in the constructor and exposed through ITransactionProperties. Quantity stays nullable, so
 * consumers must handle a missing amount.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Trade
{
    public class TransactionProperties : ITransactionProperties
    {
        public TransactionProperties(IMarket market, decimal? quantity, Direction direction, bool isHedgeSelected)
        {
            Market = market;
            Quantity = quantity;
            Direction = direction;
            IsHedgeSelected = isHedgeSelected;
        }

        public IMarket Market { get; }

        public Direction Direction { get; }

        public decimal? Quantity { get; }

        public bool IsHedgeSelected { get; }
    }
}
