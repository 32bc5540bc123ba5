/*
 * View model for customising the overview, pairing the header presentation object with the
 * editable list of options.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview.Interfaces
{
    public interface IClientFinancialOverviewCustomisationViewModel : IViewModelBase
    {
        IClientFinancialOverviewHeaderPO ClientFinancialOverviewHeaderPO { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The collection has a setter as well as a getter, so the whole list can be replaced and
        /// not only edited in place.
        /// </summary>
        ICiObservableCollection<IClientFinancialOverviewOption> ClientFinancialOverviewOptions { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
