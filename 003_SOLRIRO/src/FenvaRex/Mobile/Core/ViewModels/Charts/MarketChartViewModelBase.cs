/*
 * Holds the state of a market chart screen in private fields, most of them filled through
 * write-only properties, and exposes commands, interactions and the interval collection through
 * read-only members. Derived classes must supply the chart size, the transaction settings and
 * whether transactions may be refreshed on the chart, and they can extend the virtual hooks for
 * attach, detach, interval change, style change and handler setup. The setters only store their
 * value and do not call OnPropertyChanged, so assigning a property raises no change notification
 * by itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Factories.Interfaces;
using System.Threading;
using FenvaRex.Domain.Adapter.Common;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Interfaces;
using FenvaRex.Mobile.Core.Commands.Charts.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Factories.Chart.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.ViewModels.Charts
{
	/// <summary>
	/// Implements the busy, connection-change and application-state interfaces next to
	/// INotifyPropertyChanged, so one instance serves as the bound data source and also receives
	/// those callbacks; being abstract, it is only ever used through a subclass.
	/// </summary>
	public abstract class MarketChartViewModelBase : IMarketChartViewModelBase, IBusyHandler, INotifyPropertyChanged, IConnectionChangedReceiver, IApplicationStateChanged
	{
		private readonly IAddOrdersAndPositionsOnChartAction _addOrdersAndPositionsOnChartAction;

		private readonly IMarketChartSetIntervalCommandBuilder _marketChartSetIntervalCommandBuilder;

		private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;

		private readonly FunctionThrottler _refreshTransactionsOnChartThrottler;

		private readonly IUpdateChartParameterStateAction _updateChartParameterStateAction;

		private readonly IMvxMessenger _messenger;

		private readonly IExtendedMvxNavigationService _navigationService;

		private readonly List<IMessageObserver> _observers;

		private bool _isAttached;

		private CancellationTokenSource _cancellationTokenSource;

		private IMvxAsyncCommand<IntervalPO> _setChartIntervalCommand;

		private IActiveOrdersAggregate _activeOrdersAggregate;

		private IMvxAsyncCommand _closeToRootCommand;

		private IGuardedAction _prepareOrdersAndPositionsForChartAction;

		private IClearChartTransactionsAction _clearChartTransactionsAction;

		/// <summary>
		/// Maps a string key to a handler that takes one string argument; it is read publicly
		/// through JavaScriptEventHandlers and replaced only through that property's protected
		/// setter.
		/// </summary>
		private IDictionary<string, Action<string>> _javaScriptEventHandlers;

		private string _url;

		private bool _isWebViewVisible;

		private string _originalChartSettings;

		private readonly ICiObservableCollection<IntervalPO> _intervals;

		private readonly ICiInteraction<string> _evaluateJavaScriptInteraction;

		private readonly ICiInteraction _reloadChartInteraction;

		private IChartData _chartData;

		private IntervalPO _currentChartIntervalKey;

		private bool _shouldShowTakeProfitAndStopLossForOrders;

		private bool _shouldShowTakeProfitAndStopLossForPositions;

		private string _updatedChartSettings;

		private ChartLoadingState _chartLoadingState;

		private bool _isBusy;

		private string _busyLabel;

		/// <summary>
		/// Backing flag for ChartJavaScriptInteractionInitialized, which subclasses can read but
		/// only this class can change.
		/// </summary>
		private bool _isChartJavaScriptInteractionInitialized;

		/// <summary>
		/// Each subclass decides which transaction settings its chart uses; the base class holds no
		/// default.
		/// </summary>
		public abstract IChartTransactionsSettings ChartTransactionsSettings { get; }

		public abstract ChartSize ChartSize { get; }

		/// <summary>
		/// Each subclass supplies its own rule for whether transactions may be refreshed on the
		/// chart.
		/// </summary>
		protected abstract bool IsAbleToRefreshTransactionsOnChart { get; }

		/// <summary>
		/// Protected, so the class is built only through a derived constructor that passes these
		/// dependencies on.
		/// </summary>
		protected MarketChartViewModelBase(
			IAddOrdersAndPositionsOnChartAction addOrdersAndPositionsOnChartAction,
			IChartTransactionsSettingsFactory chartTransactionsSettingsFactory,
			IMarketChartSetIntervalCommandBuilder marketChartSetIntervalCommandBuilder,
			ICloseChartTradeAction closeChartTradeAction,
			ICloseChartPositionAction closeChartPositionAction,
			ICloseChartOrderAction closeChartOrderAction,
			IChartsScriptsInteractor chartsScriptsInteractor,
			IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
			ITaskFactory taskFactory,
			IUpdateChartParameterStateAction updateChartParameterStateAction,
			IMvxMessenger messenger,
			IExtendedMvxNavigationService navigationService)
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Handlers receive an int argument with each request.
		/// </summary>
		public event EventHandler<int> CloseTradeRequested;

		public ICloseChartTradeAction CloseChartTradeAction { get; }

		public ICloseChartPositionAction CloseChartPositionAction { get; }

		public ICloseChartOrderAction CloseChartOrderAction { get; }

		/// <summary>
		/// Write-only: the stored action can be read only inside this class, so outside code can
		/// replace it but never inspect it.
		/// </summary>
		public IGuardedAction PrepareOrdersAndPositionsForChartAction
		{
			set
			{
				_prepareOrdersAndPositionsForChartAction = value;
			}
		}

		public IClearChartTransactionsAction ClearChartTransactionsAction
		{
			set
			{
				_clearChartTransactionsAction = value;
			}
		}

		/// <summary>
		/// Outside code reads the handler map, while only a derived class, for example from
		/// InitializeJavaScriptEventHandlers, can assign a new map.
		/// </summary>
		public IDictionary<string, Action<string>> JavaScriptEventHandlers
		{
			get => _javaScriptEventHandlers;
			protected set => _javaScriptEventHandlers = value;
		}

		public IActiveOrdersAggregate ActiveOrdersAggregate
		{
			set
			{
				_activeOrdersAggregate = value;
			}
		}

		public string Url
		{
			set
			{
				_url = value;
			}
		}

		public bool IsWebViewVisible
		{
			set
			{
				_isWebViewVisible = value;
			}
		}

		public string OriginalChartSettings
		{
			set
			{
				_originalChartSettings = value;
			}
		}

		/// <summary>
		/// The backing field is readonly, so the reference this returns cannot be swapped after
		/// construction.
		/// </summary>
		public ICiObservableCollection<IntervalPO> Intervals => _intervals;

		public ICiInteraction<string> EvaluateJavaScriptInteraction => _evaluateJavaScriptInteraction;

		public ICiInteraction ReloadChartInteraction => _reloadChartInteraction;

		public IChartData ChartData
		{
			set
			{
				_chartData = value;
			}
		}

		public IntervalPO CurrentChartIntervalKey
		{
			set
			{
				_currentChartIntervalKey = value;
			}
		}

		public IMvxAsyncCommand<IntervalPO> SetChartIntervalCommand => _setChartIntervalCommand;

		public IMvxAsyncCommand CloseToRootCommand => _closeToRootCommand;

		/// <summary>
		/// Only this class can assign the market; derived and outside code can only read it.
		/// </summary>
		public IMarket Market { get; private set; }

		/// <summary>
		/// Defaults to true, so the interval picker shows unless a subclass overrides this.
		/// </summary>
		public virtual bool IsPickerVisible => true;

		public bool ShouldShowTakeProfitAndStopLossForOrders
		{
			set
			{
				_shouldShowTakeProfitAndStopLossForOrders = value;
			}
		}

		public bool ShouldShowTakeProfitAndStopLossForPositions
		{
			set
			{
				_shouldShowTakeProfitAndStopLossForPositions = value;
			}
		}

		public string UpdatedChartSettings
		{
			set
			{
				_updatedChartSettings = value;
			}
		}

		/// <summary>
		/// Virtual so a subclass can add work when the loading state changes; the base setter only
		/// stores the value.
		/// </summary>
		public virtual ChartLoadingState ChartLoadingState
		{
			set
			{
				_chartLoadingState = value;
			}
		}

		public bool IsBusy
		{
			set
			{
				_isBusy = value;
			}
		}

		public string BusyLabel
		{
			set
			{
				_busyLabel = value;
			}
		}

		protected IChartsScriptsInteractor ChartsScriptsInteractor { get; }

		protected IChartTransactionsSettingsFactory ChartTransactionsSettingsFactory { get; }

		/// <summary>
		/// Lets subclasses check whether JavaScript interaction with the chart has been set up,
		/// while only this base class can change the flag.
		/// </summary>
		protected bool ChartJavaScriptInteractionInitialized
		{
			get => _isChartJavaScriptInteractionInitialized;
			private set => _isChartJavaScriptInteractionInitialized = value;
		}

		public void OnConnectionRestored()
		{
		}

		public void OnConnectionLost()
		{
		}

		public void StartObservers()
		{
		}

		public void StopObservers()
		{
		}

		public virtual void OnAttached()
		{
		}

		public virtual void OnDetached()
		{
		}

		public void SetBlankPage()
		{
		}

		protected virtual void IntervalChanged(string interval)
		{
		}

		protected virtual void ChartStyleChanged(string type)
		{
		}

		protected virtual void InitializeJavaScriptEventHandlers()
		{
		}

		/// <summary>
		/// With CallerMemberName, a call from inside a property or method with no argument passes
		/// that member's own name, so a setter can call this without writing its name as a string.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
		}

		private async void ChartSymbolLoaded(string param)
		{
		}

		private void CloseTransaction(string stringId)
		{
		}
	}
}
