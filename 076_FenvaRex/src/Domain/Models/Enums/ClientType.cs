/*
 * Client categories; Undefined is zero, so an unset ClientType reads as Undefined.
 */
namespace FenvaRex.Domain.Models.Enums;

public enum ClientType
{
    TradingClient = 1,
    HedgingClient = 2,
    TradingAdvisor = 3,
    Undefined = 0
}
