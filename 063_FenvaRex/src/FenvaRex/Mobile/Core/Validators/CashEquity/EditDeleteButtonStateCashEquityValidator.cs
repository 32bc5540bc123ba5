/*
 * FluentValidation rules that accept an order only when its type is LIMIT or STOP and its status
 * is non-null and equal to Live; any other type or status makes validation fail.
 */
using FluentValidation;
using FenvaRex.Domain.Extensions.EnumExtensions;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using OrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Mobile.Core.Validators.CashEquity
{
    public class EditDeleteButtonStateCashEquityValidator : AbstractValidator<IOrder>
    {
        public EditDeleteButtonStateCashEquityValidator()
        {
            RuleFor(x => x.Type).Must(x => x.IsOneOf(OrderV2Type.LIMIT, OrderV2Type.STOP));
            RuleFor(x => x.OrderStatus).Must(x => x != null && x == OrderStatus.Live);
        }
    }
}
