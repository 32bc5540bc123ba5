/*
 * View model for one market popularity group: a titled, selectable list of market items whose
 * subscriptions follow the view lifecycle. Each item is subscribed when the view resumes, and the
 * base UnsubscribeItems releases them all when the view ends. Items added between those calls are
 * therefore only subscribed at the next resume. Selecting a market runs a command built from the
 * injected builder, marked as user-sourced and tied to this view model's busy state.
 */
using System;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using SOLRIRO.Markets.Application.Commands.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.ViewModels
{
    public class MarketsPopularityTypeViewModel: ViewModelBase, IMarketsPopularityTypeViewModel
    {
        public MarketsPopularityTypeViewModel(IMarketSelectedCommandBuilder marketSelectedCommandBuilder,
           ILocalizationProvider localizationProvider)
        {
            Items = new CiObservableCollection<IMarketPO>();
            _marketSelectedCommandBuilder = marketSelectedCommandBuilder;

            ((IInjector<ILocalizationProvider>) this).Inject(localizationProvider);
        }

        /// <summary>
        /// The expression body builds a new command on every read, reusing the single builder
        /// instance.
        /// </summary>
        public IMvxCommand<IMarketPO> MarketSelectedCommand => _marketSelectedCommandBuilder
            .AttachActionSource(ActionSource.User)
            .AttachBusyHandlerType<IMarketSelectedCommandBuilder, MarketsPopularityTypeViewModel>(this)
            .BuildCommand();

        public bool Selected
        {
            get => _selected;
            set
            {
                // Raising only on a real change stops bindings from refreshing when the same value
                // is assigned again.
                if (_selected == value)
                {
                    return;
                }
                _selected = value;
                RaisePropertyChanged(() => Selected);
            }
        }

        /// <summary>
        /// Always true, so every instance of this view model can be selected.
        /// </summary>
        public bool IsSelectable
        {
            get
            {
                return true;
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                // The ordinal comparison treats titles that differ only by case as different, so
                // such a change still raises the notification.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public ICiObservableCollection<IMarketPO> Items { get; }

        public override void ViewResume()
        {
            base.ViewResume();
            foreach (var item in Items)
            {
                item.Subscribe();
            }
        }

        public override void ViewEnd()
        {
            base.ViewEnd();
            UnsubscribeItems(Items);
        }

        private readonly IMarketSelectedCommandBuilder _marketSelectedCommandBuilder;
        
        private bool _selected;
        
        private string _title;
    }
}
