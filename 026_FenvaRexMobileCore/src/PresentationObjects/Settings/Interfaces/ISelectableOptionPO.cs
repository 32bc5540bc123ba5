/*
 * Selectable option presentation objects: a non-generic contract with a readable and writable
 * selection flag and a title, and a generic contract that adds the enum value the option carries.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces
{
    public interface ISelectableOptionPO : IPOBase, ITextSourceHolder
    {
        bool IsSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
            [MethodImpl(MethodImplOptions.NoInlining)] set;
        }

        string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }

    /// <summary>
    /// The Enum constraint ties each option to an enum member, so option lists can be typed by one
    /// enum.
    /// </summary>
    public interface ISelectableOptionPO<T> : ISelectableOptionPO where T : Enum
    {
        T Option { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
