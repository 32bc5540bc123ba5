/*
 * Names a single currency code, with an explicit numeric value of 11.
 */
namespace FenvaRex.Domain.Enums
{
    public enum CurrencyCode
    {
        JYE = 11,
    }
}
