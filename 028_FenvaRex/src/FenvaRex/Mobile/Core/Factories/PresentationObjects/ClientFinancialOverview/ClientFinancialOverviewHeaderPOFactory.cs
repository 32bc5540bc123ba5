using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview;
using SOLRIRO.ClientFinancialOverview.Application.Storage;
using SOLRIRO.Shared.Extensions;

namespace FenvaRex.Mobile.Core.Factories.PresentationObjects.ClientFinancialOverview
{
    public class ClientFinancialOverviewHeaderPOFactory : IClientFinancialOverviewHeaderPOFactory
    {
        private readonly IClientFinancialOverviewHeaderStrategyContext _clientFinancialOverviewHeaderContext;
        private readonly ICFOStorage _cfoStorage;
        private readonly INavigateToViewModelCommandBuilder<ClientFinancialOverviewViewModel>
            _navigateToViewModelCommandBuilder;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientFinancialOverviewHeaderPOFactory(INavigateToViewModelCommandBuilder<ClientFinancialOverviewViewModel> navigateToViewModelCommandBuilder, 
                                                      IClientFinancialOverviewHeaderStrategyContext clientFinancialOverviewHeaderContext,
                                                      ICFOStorage cfoStorage)
        {
        }
    }
}
