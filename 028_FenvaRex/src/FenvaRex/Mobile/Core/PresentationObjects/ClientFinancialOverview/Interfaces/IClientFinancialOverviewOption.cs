/*
 * One entry in the list of overview options, exposing its display text, type, position and
 * separator, empty and movable flags.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces
{
    public interface IClientFinancialOverviewOption : IPOBase
    {
        string Text { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Order and IsVisible are the only members that can be set, so reordering an entry or
        /// showing and hiding it goes through these two while its type and text stay fixed.
        /// </summary>
        int Order { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        ClientFinancialOverviewOptionType ClientFinancialOverviewOptionType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsSeparator { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsVisible { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        bool IsEmpty { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsMovable { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
