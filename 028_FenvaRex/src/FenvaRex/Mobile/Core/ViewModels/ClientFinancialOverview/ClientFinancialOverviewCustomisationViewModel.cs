using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.ClientFinancialOverview.Application.Storage;

namespace FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview
{
    [Title("AccountOverviewSettings")]
    public class ClientFinancialOverviewCustomisationViewModel : ViewModelBase, IClientFinancialOverviewCustomisationViewModel
    {
        private readonly IMarginPool _marginPool;
        private readonly IUserRepository _userRepository;
        private readonly ICFOStorage _cfoStorage;
        private readonly IClientFinancialOverviewOptionStrategyContext _clientFinancialOverviewOptionContext;
        private readonly IClientFinancialOverviewHeaderPOFactory _clientFinancialOverviewHeaderPOFactory;
        private IClientFinancialOverviewHeaderPO _clientFinancialOverviewHeaderPO;
        private ICiObservableCollection<IClientFinancialOverviewOption> _clientFinancialOverviewOptions;
        private readonly IMvxCommand _updateOptionsOrder;

        public ClientFinancialOverviewCustomisationViewModel(
            IMarginPool marginPool,
            IClientFinancialOverviewOptionStrategyContext clientFinancialOverviewOptionContext,
            IClientFinancialOverviewHeaderPOFactory clientFinancialOverviewHeaderPOFactory,
            IUserRepository userRepository,
            ICFOStorage cfoStorage)
        {
        }

        public IClientFinancialOverviewHeaderPO ClientFinancialOverviewHeaderPO
        {
            get => _clientFinancialOverviewHeaderPO;
            private set => Set(ref _clientFinancialOverviewHeaderPO, value);
        }

        public ICiObservableCollection<IClientFinancialOverviewOption> ClientFinancialOverviewOptions
        {
            set => Set(ref _clientFinancialOverviewOptions, value);
        }

        public IMvxCommand UpdateOptionsOrder => _updateOptionsOrder;

        private void OnUpdateOptionsOrder(ListItemMoveIndices listItemMoveIndices)
        {
        }

        private void UpdateOrderOfItemsInOptionsList(ListItemMoveIndices listItemMoveIndices)
        {
        }

        private void UpdateClientFinancialOverviewOptionsOrder()
        {
        }
    }
}
