using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Models.Dialogs;
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.Resources;
using SOLRIRO.Watchlists.Application.Services;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using SOLRIRO.Watchlists.Application.Actions.Interfaces;

namespace SOLRIRO.Watchlists.Application.ViewModels
{
	[TitleAttribute(nameof(CommonResources.ManageWatchlistsTitle))]
	public class ManageWatchlistsViewModel : ViewModelBase, IManageWatchlistsViewModel
	{
		private const int AverageTimeInMsToFinishClosingAnimation = 1000;
		private const int DelayForDeleteSpecificItemFromCollectionInMs = 200;

		readonly IDialogService _dialogService;
		readonly IExtendedMvxNavigationService _navigationService;
		readonly ITaskFactory _taskFactory;
		readonly IWatchlistsService _watchlistsService;

		readonly List<IWatchlistPO> _watchlistsToDelete = new List<IWatchlistPO>();

		int _watchlistToDeleteIndex;
		ISnackbarPayload _watchlistDeletionSnackbarPayload;

		readonly ICiInteraction _refreshViewInteraction;
		bool _shouldNotCheckForDefaultWatchlistCreation;

		readonly IRefreshWatchlistsAction _refreshWatchlistsAction;
		readonly ICiObservableCollection<IWatchlistPO> _collectionItems;

		IWatchlistPO _selectedCollectionItem;
		IMvxCommand _createWatchlistCommand;
		bool _openingInitializationPassed;
		IMvxCommand<IWatchlistPO> _renameWatchlistCommand;
		IMvxCommand<IWatchlistPO> _deleteWatchlistCommand;
		IMvxCommand<ListItemMoveIndices> _reorderWatchlistsCommand;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ManageWatchlistsViewModel(
			IRefreshWatchlistsAction refreshWatchlistsAction,
			IWatchlistsService watchlistsService,
			IDialogService dialogService,
			IExtendedMvxNavigationService navigationService,
			ITaskFactory taskFactory)
		{

		}

		public ICiInteraction RefreshViewInteraction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public bool ShouldNotCheckForDefaultWatchlistCreation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public IRefreshWatchlistsAction RefreshWatchlistsAction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public ICiObservableCollection<IWatchlistPO> CollectionItems
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public IWatchlistPO SelectedCollectionItem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public IMvxCommand CreateWatchlistCommand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public bool OpeningInitializationPassed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public IMvxCommand<IWatchlistPO> RenameWatchlistCommand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public IMvxCommand<IWatchlistPO> DeleteWatchlistCommand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public IMvxCommand<ListItemMoveIndices> ReorderWatchlistsCommand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public bool IsNoWatchlistInfoVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnAttachEvents()
		{
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override async void OnDetachEvents()
		{
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UndoWatchlistRemoving(IWatchlistPO watchlistPO, int index)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Unsubscribe()
		{
		}
	}
}
