/*
 * Builds the header presentation object for one client financial overview type. It asks the option
 * strategy context for that type's options, keeps only the visible ones, sorts them by Order, and
 * passes the resulting option types to a new header. The navigation command builder and the header
 * strategy context go to the header as well. The header fills only its first three slots from this
 * list, and any missing slot becomes Empty.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview;
using SOLRIRO.ClientFinancialOverview.Application.Storage;

namespace FenvaRex.Mobile.Core.Factories.PresentationObjects.ClientFinancialOverview
{
    public class ClientFinancialOverviewHeaderPOFactory : IClientFinancialOverviewHeaderPOFactory
    {
        private readonly IClientFinancialOverviewHeaderStrategyContext _clientFinancialOverviewHeaderContext;
        private readonly IClientFinancialOverviewOptionStrategyContext _clientFinancialOverviewOptionContext;
        private readonly ICFOStorage _cfoStorage;
        private readonly INavigateToViewModelCommandBuilder<ClientFinancialOverviewViewModel>
            _navigateToViewModelCommandBuilder;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientFinancialOverviewHeaderPOFactory(INavigateToViewModelCommandBuilder<ClientFinancialOverviewViewModel> navigateToViewModelCommandBuilder, 
                                                      IClientFinancialOverviewHeaderStrategyContext clientFinancialOverviewHeaderContext,
                                                      IClientFinancialOverviewOptionStrategyContext clientFinancialOverviewOptionContext,
                                                      ICFOStorage cfoStorage)
        {
            _navigateToViewModelCommandBuilder = navigateToViewModelCommandBuilder;
            _clientFinancialOverviewHeaderContext = clientFinancialOverviewHeaderContext;
            _clientFinancialOverviewOptionContext = clientFinancialOverviewOptionContext;
            _cfoStorage = cfoStorage;
        }

        public IClientFinancialOverviewHeaderPO Create(ClientFinancialOverviewType clientFinancialOverviewType)
        {
            // Where runs before OrderBy, so hidden options never take a slot. OrderBy is stable,
            // so options with equal Order keep the sequence given by the strategy context. For
            // example, options with orders 2, 0 and 1, where the 0 is hidden, yield the types with
            // orders 1 and then 2.
            var visible = _clientFinancialOverviewOptionContext.CreateClientFinancialOverviewOptionsFor(clientFinancialOverviewType)
                .Where(o => o.IsVisible)
                .OrderBy(o => o.Order)
                .Select(o => o.ClientFinancialOverviewOptionType)
                .ToArray();
            // Each call makes a new header. The factory keeps no reference to it, so calling
            // Subscribe and assigning Margin are left to whoever receives it.
            return new ClientFinancialOverviewHeaderPO(_navigateToViewModelCommandBuilder, _clientFinancialOverviewHeaderContext, clientFinancialOverviewType, visible);
        }
    }
}
