/*
 * Exposes the read-only State value of an order-related object.
 */
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface IOrderStateHolder
    {
        State State { get; }
    }
}
