/*
 * Adds a section title on top of the base presentation-object and text-source contracts that a
 * section inherits.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    /// <summary>
    /// Represents basic section presentation object
    /// </summary>
    public interface ISectionPO : IPOBase, ITextSourceHolder
    {
        string SectionTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
