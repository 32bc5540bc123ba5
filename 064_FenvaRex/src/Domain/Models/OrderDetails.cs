using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class OrderDetails : IOrderDetails
    {
        public OrderDetails(int orderId, int status, int statusReason, string statusReasonTranslated, decimal? quantity, decimal? price)
        {
            OrderId = orderId;
            Status = status;
            StatusReason = statusReason;
            StatusReasonTranslated = statusReasonTranslated;
            Quantity = quantity;
            Price = price;
        }

        public int OrderId { get; }
        public int Status { get; }
        public int StatusReason { get; }
        public string StatusReasonTranslated { get; }
        public decimal? Quantity { get; }
        public decimal? Price { get; }
        public bool IsSuccessfullyClosed => Status == (int)OrderStatus.Closed;
        public bool IsSuccessfullyCancelled => Status == (int)OrderStatus.Cancelled;
    }
}
