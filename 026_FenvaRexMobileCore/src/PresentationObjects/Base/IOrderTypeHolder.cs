/*
 * Lets a caller read whether an item is associated and which Direction value its order takes,
 * without knowing the concrete type.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    /// <summary>
    /// Represents holder of order type
    /// </summary>
    public interface IOrderTypeHolder
    {
        bool IsAssociated { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        Direction OrderDirection { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
