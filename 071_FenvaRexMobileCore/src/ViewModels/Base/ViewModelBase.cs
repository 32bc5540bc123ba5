/*
 * Base view model that resolves shared services from the MvvmCross container on first use and maps
 * MvvmCross view lifecycle callbacks onto smaller hooks. Appearing re-raises the title, appeared
 * starts message observers and then attaches events, and disappearing detaches events. Disappeared
 * and destroy stop only the observers flagged for that moment. Observers come from GetObservers,
 * are collected once on the first start, and the same instances restart on later appearances.
 * Initialize awaits the foreground setup, then starts the background setup without awaiting it and
 * logs any failure there instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Anotar.NLog;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public abstract class ViewModelBase : MvxViewModel, IViewModelBase, IInjector<ILocalizationProvider>
    {
        /// <summary>
        /// Filled once from GetObservers and never cleared, so stopping an observer keeps it here
        /// ready to restart.
        /// </summary>
        private readonly List<IMessageObserver> _observers = new();
        private ILocalizationProvider _localizationProvider;
        private IMvxMessenger _messenger;
        private IExtendedMvxNavigationService _navigationService;
        private ITaskFactory _taskFactory;
        private INavigationHistoryService _historyService;
        private IThemeRepository _themeRepository;
        private IMvxAsyncCommand _closeCommand;
        private IMvxAsyncCommand _closeToRootCommand;
        private bool _observersCreated;
        private string _title;
        private FormattedText _titleFormatted;
        private bool _isBusy;

        /// <summary>
        /// Resolved from the container on first read unless Inject set a provider first; a later
        /// Inject replaces the cached provider.
        /// </summary>
        public ILocalizationProvider LocalizationProvider => _localizationProvider ??= Mvx.IoCProvider.Resolve<ILocalizationProvider>();

        public void Inject(ILocalizationProvider localizationProvider) => _localizationProvider = localizationProvider;

        /// <summary>
        /// This and the services below are resolved on first access and cached in their backing
        /// fields.
        /// </summary>
        protected IMvxMessenger Messenger => _messenger ??= Mvx.IoCProvider.Resolve<IMvxMessenger>();

        protected IExtendedMvxNavigationService NavigationService =>
            _navigationService ??= Mvx.IoCProvider.Resolve<IExtendedMvxNavigationService>();

        protected ITaskFactory TaskFactory => _taskFactory ??= Mvx.IoCProvider.Resolve<ITaskFactory>();

        protected INavigationHistoryService HistoryService => _historyService ??= Mvx.IoCProvider.Resolve<INavigationHistoryService>();

        protected IThemeRepository ThemeRepository => _themeRepository ??= Mvx.IoCProvider.Resolve<IThemeRepository>();

        public string Title
        {
            // An explicitly set title wins. Otherwise the TitleAttribute key is localized, and
            // without that attribute the result is null, which ??= does not store, so the lookup
            // repeats on each read.
            get => _title ??= GetType().GetCustomAttribute<TitleAttribute>() is { } title ? LocalizationProvider[title.TitleKey] : null;
            set => SetProperty(ref _title, value);
        }

        public FormattedText TitleFormatted
        {
            get => _titleFormatted;
            set => SetProperty(ref _titleFormatted, value);
        }

        public virtual bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        /// <summary>
        /// Built once and closes this view model through the navigation service.
        /// </summary>
        public IMvxAsyncCommand CloseCommand => _closeCommand ??= new MvxAsyncCommand(() => NavigationService.Close(this));

        /// <summary>
        /// Pops the navigation stack to its root with a presentation hint instead of closing only
        /// this screen.
        /// </summary>
        public IMvxAsyncCommand CloseToRootCommand =>
            _closeToRootCommand ??= new MvxAsyncCommand(() => NavigationService.ChangePresentation(new MvxPopToRootPresentationHint()));

        /// <summary>
        /// True from ViewResume until ViewPause or cache removal.
        /// </summary>
        protected bool EventsAttached { get; private set; }

        /// <summary>
        /// Starts as true and changes only through the connection lost and restored hooks.
        /// </summary>
        protected bool IsConnected { get; private set; } = true;

        /// <summary>
        /// Callers awaiting Initialize wait only for InitializeViewModel, and the background part
        /// may still be running when it returns.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            await InitializeViewModel();

            _ = Task.Run(async () =>
            {
                try
                {
                    await InitializeViewModelInBackground();
                }
                catch (Exception exception)
                {
                    // Background failures are logged here and go no further.
                    LogTo.ErrorException($"Background initialization of {GetType().Name} failed", exception);
                }
            });
        }

        protected virtual Task InitializeViewModel() => Task.CompletedTask;

        protected virtual Task InitializeViewModelInBackground() => Task.CompletedTask;

        public override void ViewAppearing()
        {
            base.ViewAppearing();
            WillStart();
        }

        /// <summary>
        /// Starts observers, then attaches events.
        /// </summary>
        public override void ViewAppeared()
        {
            base.ViewAppeared();
            ViewStart();
            ViewResume();
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            ViewPause();
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            ViewEnd();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Observers not flagged to stop on destroy stay started.
            StopObservers(observer => observer.ShouldStopOnDestroy);
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Re-raises Title so bindings re-read it, including one set or localized before the view
        /// appeared.
        /// </summary>
        public virtual void WillStart() => RaisePropertyChanged(nameof(Title));

        public virtual void ViewStart() => StartObservers();

        public virtual void ViewResume() => OnAttachEvents();

        public virtual void ViewPause() => OnDetachEvents();

        /// <summary>
        /// Stops only observers flagged to stop on disappearing.
        /// </summary>
        public virtual void ViewEnd() => StopObservers(observer => observer.ShouldStopOnDisappearing);

        public virtual void OnAttachEvents() => EventsAttached = true;

        public virtual void OnDetachEvents() => EventsAttached = false;

        public virtual void OnConnectionLost() => IsConnected = false;

        public virtual void OnConnectionRestored() => IsConnected = true;

        protected void UnsubscribeItems(IEnumerable<ISubscriber> items)
        {
            // Null items are skipped. ToList snapshots the sequence, so an Unsubscribe call that
            // changes the source collection does not break the loop.
            foreach (var item in items.Where(item => item != null).ToList())
            {
                item.Unsubscribe();
            }
        }

        /// <summary>
        /// Override to supply observers; it is called only once, on the first StartObservers, and
        /// null entries are dropped.
        /// </summary>
        protected virtual IEnumerable<IMessageObserver> GetObservers()
        {
            yield break;
        }

        protected void StartObservers()
        {
            if (!_observersCreated)
            {
                _observersCreated = true;
                _observers.AddRange(GetObservers().Where(observer => observer is not null));
            }

            // Starts only observers that are not already running, so repeated appearances never
            // start one twice.
            foreach (var observer in _observers.Where(observer => !observer.IsStarted))
            {
                observer.Start(Messenger);
            }
        }

        /// <summary>
        /// Stops each started observer that matches the predicate; the cached view models pass one
        /// that is always true, to stop them all.
        /// </summary>
        protected void StopObservers(Func<IMessageObserver, bool> predicate)
        {
            foreach (var observer in _observers.Where(observer => observer.IsStarted && predicate(observer)))
            {
                observer.Stop();
            }
        }
    }
}
