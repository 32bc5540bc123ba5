/*
 * Supplies a new string order id on each call.
 */
namespace FenvaRex.Domain.Services.Interfaces;

public interface IDMAOrdersIDService
{
    string GetNewOrderID();
}
