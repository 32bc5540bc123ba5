/*
 * Creates the header presentation object for a given overview type, so that the header's options
 * and formatting can follow the type that was passed in.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.PresentationObjects.ClientFinancialOverview.Interfaces
{
    public interface IClientFinancialOverviewHeaderPOFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        IClientFinancialOverviewHeaderPO Create(ClientFinancialOverviewType clientFinancialOverviewType);
    }
}
