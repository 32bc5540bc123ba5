/*
 * View model for reordering the overview options and previewing the header. At construction it
 * derives the overview type from the user's roles, builds the option rows for that type, and
 * creates a header marked as preview. Initialization then loads the current margin into that
 * header. Each move command runs in a fixed order: move the row, cap how far down the not-visible
 * separator may sit, renumber the rows and set visibility, then save the order for this overview
 * type and push the visible options to the preview header.
 */
using System.Linq;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Constants;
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
        /// <summary>
        /// Fixed at construction. Later role changes do not move which saved entry this screen
        /// edits.
        /// </summary>
        private readonly ClientFinancialOverviewType _clientFinancialOverviewType;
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
            _marginPool = marginPool;
            _clientFinancialOverviewOptionContext = clientFinancialOverviewOptionContext;
            _clientFinancialOverviewHeaderPOFactory = clientFinancialOverviewHeaderPOFactory;
            _userRepository = userRepository;
            _cfoStorage = cfoStorage;
            _clientFinancialOverviewType = OverviewTypeOf(userRepository.GetUser().Roles);
            // The rows come from the option strategies, including both separators and the Empty
            // row, so the reorder logic below always finds a NotVisibleSeparator.
            _clientFinancialOverviewOptions = new CiObservableCollection<IClientFinancialOverviewOption>(
                clientFinancialOverviewOptionContext.CreateClientFinancialOverviewOptionsFor(_clientFinancialOverviewType));
            _clientFinancialOverviewHeaderPO = clientFinancialOverviewHeaderPOFactory.Create(_clientFinancialOverviewType);
            // The header is flagged as a preview before any margin is set.
            _clientFinancialOverviewHeaderPO.IsPreview = true;
            _updateOptionsOrder = new MvxCommand<ListItemMoveIndices>(OnUpdateOptionsOrder);
        }

        public IClientFinancialOverviewHeaderPO ClientFinancialOverviewHeaderPO
        {
            get => _clientFinancialOverviewHeaderPO;
            private set => SetProperty(ref _clientFinancialOverviewHeaderPO, value);
        }

        public ICiObservableCollection<IClientFinancialOverviewOption> ClientFinancialOverviewOptions
        {
            get => _clientFinancialOverviewOptions;
            set => SetProperty(ref _clientFinancialOverviewOptions, value);
        }

        public IMvxCommand UpdateOptionsOrder => _updateOptionsOrder;

        protected override async System.Threading.Tasks.Task InitializeViewModel()
        {
            await base.InitializeViewModel();
            // The margin is fetched after base initialization finishes and assigned to the header,
            // not to this view model.
            ClientFinancialOverviewHeaderPO.Margin = await _marginPool.Get();
        }

        /// <summary>
        /// Crypto wins over cash equity when both flags are set. Null roles, or neither flag set,
        /// give Default.
        /// </summary>
        public static ClientFinancialOverviewType OverviewTypeOf(IUserRoles roles) =>
            roles?.IsCryptoUser == true ? ClientFinancialOverviewType.Crypto
            : roles?.IsCashEquityUser == true ? ClientFinancialOverviewType.CashEquity
            : ClientFinancialOverviewType.Default;

        /// <summary>
        /// The list must be renumbered before saving, because the stored dictionary is built from
        /// each row's Order.
        /// </summary>
        private void OnUpdateOptionsOrder(ListItemMoveIndices listItemMoveIndices)
        {
            UpdateOrderOfItemsInOptionsList(listItemMoveIndices);
            UpdateClientFinancialOverviewOptionsOrder();
        }

        private void UpdateOrderOfItemsInOptionsList(ListItemMoveIndices listItemMoveIndices)
        {
            var options = ClientFinancialOverviewOptions;
            // ToIndex refers to the list after removal. For example, [a,b,c,d] moving from 1 to 3
            // gives [a,c,d] and then [a,c,d,b].
            var moved = options[listItemMoveIndices.FromIndex];
            options.RemoveAt(listItemMoveIndices.FromIndex);
            options.Insert(listItemMoveIndices.ToIndex, moved);

            // First throws if no separator exists. The list built by the strategies contains
            // exactly one.
            var notVisibleSeparator = options.First(o => o.ClientFinancialOverviewOptionType == ClientFinancialOverviewOptionType.NotVisibleSeparator);
            // While the separator sits past the allowed index, it swaps one step up with the row
            // above. That row then falls into the hidden section, which caps how many options stay
            // visible.
            while (options.IndexOf(notVisibleSeparator) > ClientFinancialOverviewConstants.IndexOfNotVisibleSeparatorWithThreeVisibleItems)
            {
                var index = options.IndexOf(notVisibleSeparator);
                options.RemoveAt(index);
                options.Insert(index - 1, notVisibleSeparator);
            }

            // Every row is renumbered with its index. Visible rows are those from
            // IndexOfFirstVisibleOption up to, but not including, the separator, matching the rule
            // the strategies use when building the list.
            var separatorIndex = options.IndexOf(notVisibleSeparator);
            for (var index = 0; index < options.Count; index++)
            {
                options[index].Order = index;
                options[index].IsVisible = index >= ClientFinancialOverviewConstants.IndexOfFirstVisibleOption && index < separatorIndex;
            }
        }

        private void UpdateClientFinancialOverviewOptionsOrder()
        {
            // Only this overview type's entry is replaced, and entries for other types stay. The
            // dictionary is assigned back to the property in every case, including when it was
            // just created.
            var orders = _cfoStorage.ClientFinancialOverviewOrder ?? new System.Collections.Generic.Dictionary<ClientFinancialOverviewType, System.Collections.Generic.Dictionary<ClientFinancialOverviewOptionType, int>>();
            orders[_clientFinancialOverviewType] = ClientFinancialOverviewOptions.ToDictionary(o => o.ClientFinancialOverviewOptionType, o => o.Order);
            _cfoStorage.ClientFinancialOverviewOrder = orders;
            // The header receives only the visible option types, in their new list order.
            ClientFinancialOverviewHeaderPO.UpdateHeaderOptions(ClientFinancialOverviewOptions.Where(o => o.IsVisible)
                .Select(o => o.ClientFinancialOverviewOptionType).ToArray());
        }
    }
}
