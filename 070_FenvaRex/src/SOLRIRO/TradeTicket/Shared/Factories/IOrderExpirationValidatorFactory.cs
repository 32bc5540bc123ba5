/*
 * Creates a FluentValidation validator for order expiration; date-time checking is on by default.
 */
using FluentValidation;

namespace SOLRIRO.TradeTicket.Shared.Factories
{
    public interface IOrderExpirationValidatorFactory
    {
        IValidator Create(bool dateTimeValidation = true);
    }
}
