/*
 * Backs the screen for managing watchlists, where the user creates, renames, deletes (with undo)
 * and reorders them. The refresh action gets this view model as its data context and fills
 * CollectionItems, both on initialization and after a watchlist is created. Deletion is deferred:
 * the item leaves CollectionItems at once and waits in _watchlistsToDelete. It is sent to the
 * watchlists service when the undo snackbar expires or when the view detaches. Undo takes the item
 * back out of that queue and reinserts it. Reordering renumbers every item's DisplayOrder and
 * sends the whole mapping to the service.
 */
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
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SOLRIRO.Watchlists.Application.ViewModels
{
	[TitleAttribute(nameof(CommonResources.ManageWatchlistsTitle))]
	public class ManageWatchlistsViewModel : ViewModelBase, IManageWatchlistsViewModel
	{
		/// <summary>
		/// Milliseconds AskForName waits after the prompt returns a blank name before it shows the
		/// error dialog.
		/// </summary>
		private const int AverageTimeInMsToFinishClosingAnimation = 1000;
		/// <summary>
		/// Milliseconds DeletePendingWatchlists waits before each server deletion.
		/// </summary>
		private const int DelayForDeleteSpecificItemFromCollectionInMs = 200;

		readonly IDialogService _dialogService;
		readonly IExtendedMvxNavigationService _navigationService;
		readonly ITaskFactory _taskFactory;
		readonly IWatchlistsService _watchlistsService;

		/// <summary>
		/// Watchlists already removed from the list but not yet deleted on the server; an item
		/// leaves this list on undo or just before its service deletion.
		/// </summary>
		readonly List<IWatchlistPO> _watchlistsToDelete = new List<IWatchlistPO>();

		/// <summary>
		/// Position of the most recently deleted item. DeleteWatchlist copies it into a local for
		/// each snackbar, so a later deletion does not change where an earlier undo reinserts.
		/// </summary>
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
			_refreshWatchlistsAction = refreshWatchlistsAction;
			_watchlistsService = watchlistsService;
			_dialogService = dialogService;
			_navigationService = navigationService;
			_taskFactory = taskFactory;
			_collectionItems = new CiObservableCollection<IWatchlistPO>();
			_refreshViewInteraction = new CiInteraction();
			// The action is given this view model before any command or initialization runs, so it
			// has a target to fill.
			_refreshWatchlistsAction.AttachDataContext(this);
			_createWatchlistCommand = new MvxAsyncCommand(CreateWatchlist);
			_renameWatchlistCommand = new MvxAsyncCommand<IWatchlistPO>(RenameWatchlist);
			// Deletion is a plain command because the server call is deferred to
			// DeletePendingWatchlists.
			_deleteWatchlistCommand = new MvxCommand<IWatchlistPO>(DeleteWatchlist);
			_reorderWatchlistsCommand = new MvxAsyncCommand<ListItemMoveIndices>(ReorderWatchlists);
		}

		public ICiInteraction RefreshViewInteraction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _refreshViewInteraction;
		}

		public bool ShouldNotCheckForDefaultWatchlistCreation
		{
			get => _shouldNotCheckForDefaultWatchlistCreation;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => SetProperty(ref _shouldNotCheckForDefaultWatchlistCreation, value);
		}

		public IRefreshWatchlistsAction RefreshWatchlistsAction
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _refreshWatchlistsAction;
		}

		public ICiObservableCollection<IWatchlistPO> CollectionItems
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _collectionItems;
		}

		public IWatchlistPO SelectedCollectionItem
		{
			get => _selectedCollectionItem;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => SetProperty(ref _selectedCollectionItem, value);
		}

		public IMvxCommand CreateWatchlistCommand
		{
			get => _createWatchlistCommand;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => SetProperty(ref _createWatchlistCommand, value);
		}

		public bool OpeningInitializationPassed
		{
			get => _openingInitializationPassed;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetProperty(ref _openingInitializationPassed, value);
				// IsNoWatchlistInfoVisible depends on this flag, so its change notification is
				// raised here too.
				RaisePropertyChanged(nameof(IsNoWatchlistInfoVisible));
			}
		}

		public IMvxCommand<IWatchlistPO> RenameWatchlistCommand
		{
			get => _renameWatchlistCommand;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => SetProperty(ref _renameWatchlistCommand, value);
		}

		public IMvxCommand<IWatchlistPO> DeleteWatchlistCommand
		{
			get => _deleteWatchlistCommand;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => SetProperty(ref _deleteWatchlistCommand, value);
		}

		public IMvxCommand<ListItemMoveIndices> ReorderWatchlistsCommand
		{
			get => _reorderWatchlistsCommand;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => SetProperty(ref _reorderWatchlistsCommand, value);
		}

		public bool IsNoWatchlistInfoVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => OpeningInitializationPassed && !CollectionItems.Any();
		}

		/// <summary>
		/// Compares item by item in order, so the same watchlists in a different order or count
		/// report a change.
		/// </summary>
		public bool HasWatchlistChanged(IList<IWatchlistPO> watchlistsPo) => !CollectionItems.SequenceEqual(watchlistsPo);

		protected override async Task InitializeViewModel()
		{
			await base.InitializeViewModel();
			// The first fill of CollectionItems happens through the refresh action with the
			// Initialize parameter.
			await _refreshWatchlistsAction.ExecuteGuarded(IRefreshWatchlistsAction.Parameter.Initialize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnAttachEvents()
		{
			base.OnAttachEvents();
			// Every item currently listed is put into edit mode when the view attaches, and then
			// the view is asked to refresh.
			foreach (var watchlist in CollectionItems)
			{
				watchlist.IsInEditMode = true;
			}
			_refreshViewInteraction.Raise();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override async void OnDetachEvents()
		{
			base.OnDetachEvents();
			// The pending snackbar is dismissed first so its undo button is not left showing. Then
			// queued deletions are sent without a cancellation token, since the screen is going
			// away.
			Unsubscribe();
			await DeletePendingWatchlists(CancellationToken.None);
		}

		async Task CreateWatchlist(CancellationToken token)
		{
			var name = await AskForName(
				LocalizationProvider["EditWatchlistActionSheetCreateWatchlistOptionTitle"],
				LocalizationProvider["EditWatchlistActionSheetCreateWatchlistPromptPlaceholderTitle"],
				LocalizationProvider["EditWatchlistActionSheetCreateWatchlistButtonTitle"],
				null, token);
			// Null means the prompt was cancelled or returned a blank name, so nothing is created.
			if (name != null)
			{
				await _watchlistsService.CreateWatchlist(name, true, token);
				// The new name is passed to the reload.
				await _refreshWatchlistsAction.ExecuteGuarded(IRefreshWatchlistsAction.Parameter.Reload(name), token);
			}
		}

		async Task RenameWatchlist(IWatchlistPO watchlistPO, CancellationToken token)
		{
			var name = await AskForName(
				LocalizationProvider["RenameWatchlistPromptTitle"],
				LocalizationProvider["EditWatchlistActionSheetCreateWatchlistPromptPlaceholderTitle"],
				LocalizationProvider["RenameWatchlistPromptButtonTitle"],
				watchlistPO.Name, token);
			if (name != null)
			{
				await _watchlistsService.RenameWatchlist(watchlistPO.Id, name, token);
				// The shown name changes only after the service call returns, so a call that
				// throws leaves the old name in place.
				watchlistPO.Name = name;
			}
		}

		// The name prompt submits only a non-blank name no other watchlist has; an empty name that still comes
		// back is told to the user, as the watchlists screen does.
		async Task<string> AskForName(string title, string placeholder, string button, string currentName, CancellationToken token)
		{
			// The prompt receives the names of all listed watchlists. currentName is null when
			// creating and the old name when renaming.
			var parameter = new WatchlistNameInputPromptParameter(title, placeholder, button, CollectionItems.Select(x => x.Name), currentName);
			var promptResult = await _navigationService.Navigate<WatchlistNameInputPromptViewModel, IWatchlistNameInputPromptParameter, IWatchlistNameInputPromptResult>(
				parameter, InvocationOrigin.Watchlist, token);
			// Both a null result and an unsuccessful one count as cancel.
			if (promptResult is not { IsSuccessful: true })
			{
				return null;
			}
			if (string.IsNullOrWhiteSpace(promptResult.Result))
			{
				await _taskFactory.Delay(AverageTimeInMsToFinishClosingAnimation, token);
				await _dialogService.ShowDialog(DialogBuilder.Builder
					.AddTitle(LocalizationProvider["CreateWatchlistWrongNameDialogTitle"])
					.AddMessage(LocalizationProvider["CreateWatchlistWrongNameDialogNameCannotBeEmptyMessage"])
					.AddFirstButton(LocalizationProvider["Ok"])
					.Create());
				return null;
			}
			// The name is trimmed, so "  Tech  " is returned as "Tech".
			return promptResult.Result.Trim();
		}

		// The watchlist leaves the list at once; it is deleted on the server when the undo snackbar expires
		// or the screen goes away.
		void DeleteWatchlist(IWatchlistPO watchlistPO)
		{
			if (watchlistPO == null)
			{
				return;
			}
			// The index is read before Remove. For example, deleting the third item records 2.
			_watchlistToDeleteIndex = CollectionItems.IndexOf(watchlistPO);
			CollectionItems.Remove(watchlistPO);
			_watchlistsToDelete.Add(watchlistPO);
			// The list may now be empty, so the empty-state info may need to appear.
			RaisePropertyChanged(nameof(IsNoWatchlistInfoVisible));

			// Local copy captured by the undo closure, independent of later deletions.
			var index = _watchlistToDeleteIndex;
			var snackBarId = Guid.NewGuid();
			_watchlistDeletionSnackbarPayload = new SnackbarPayload
			{
				Id = snackBarId,
				Message = string.Format(LocalizationProvider["RemovedWatchlist"], watchlistPO.Name),
				ButtonText = LocalizationProvider["Undo"],
				ExpiresIn = TimeSpan.FromSeconds(5),
				ActionButtonTappedCommand = new MvxAsyncCommand(() =>
				{
					// Undo dismisses its own snackbar by id, then puts the item back.
					Messenger.RequestDismissingSnackbar(this, snackBarId.ToString());
					UndoWatchlistRemoving(watchlistPO, index);
					return Task.CompletedTask;
				}),
				SnackbarExpiredCommand = new MvxAsyncCommand(DeletePendingWatchlists)
			};
			Messenger.RequestDisplayingSnackbar(this, _watchlistDeletionSnackbarPayload);
		}

		async Task DeletePendingWatchlists(CancellationToken token)
		{
			// Loops over a copy because the body removes from the list. Each item is dequeued
			// before its delay and service call, so a concurrent flush or undo no longer finds it.
			foreach (var watchlist in _watchlistsToDelete.ToList())
			{
				_watchlistsToDelete.Remove(watchlist);
				await _taskFactory.Delay(DelayForDeleteSpecificItemFromCollectionInMs, token);
				await _watchlistsService.DeleteWatchlist(watchlist.Id, token);
			}
		}

		async Task ReorderWatchlists(ListItemMoveIndices moveIndices, CancellationToken token)
		{
			// A null move, or a move to the same position, changes nothing and calls no service.
			if (moveIndices is null || moveIndices.FromIndex == moveIndices.ToIndex)
			{
				return;
			}
			CollectionItems.Move(moveIndices.FromIndex, moveIndices.ToIndex);
			// After the move every item is renumbered by position. Moving index 0 to 2 in [A, B,
			// C] gives [B, C, A] with orders 0, 1 and 2.
			for (var i = 0; i < CollectionItems.Count; i++)
			{
				CollectionItems[i].DisplayOrder = i;
			}
			// The full Id-to-order map is sent, not just the moved item.
			await _watchlistsService.ReorderAllWatchlists(CollectionItems.ToDictionary(w => w.Id, w => w.DisplayOrder), token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UndoWatchlistRemoving(IWatchlistPO watchlistPO, int index)
		{
			// Remove returns false once the item has been flushed to the server, so a late undo
			// does nothing.
			if (_watchlistsToDelete.Remove(watchlistPO))
			{
				// Math.Min clamps the saved index to the current count. If index 4 is saved but
				// only 3 items remain, the item is inserted at 3, the end.
				CollectionItems.Insert(Math.Min(index, CollectionItems.Count), watchlistPO);
				RaisePropertyChanged(nameof(IsNoWatchlistInfoVisible));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Unsubscribe()
		{
			// Only the most recent snackbar payload is kept, so only that one is dismissed here.
			if (_watchlistDeletionSnackbarPayload != null)
			{
				Messenger.RequestDismissingSnackbar(this, _watchlistDeletionSnackbarPayload.Id.ToString());
			}
		}
	}
}
