/*
 * Request kinds. The single member, OrderCancel, is zero and is therefore also the default.
 */
namespace FenvaRex.Domain.Enums
{
    public enum RequestType
    {
        OrderCancel
    }
}
