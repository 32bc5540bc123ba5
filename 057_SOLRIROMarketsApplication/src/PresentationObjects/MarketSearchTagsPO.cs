/*
 * Presents market tags as tiles that start collapsed to six and can be expanded to show every
 * visible tag. MarketTags is the bound collection: it starts with the collapsed subset and is
 * replaced whenever TagsExpanded flips, which also raises OnTagsExpanded. Selecting a tag
 * navigates to the inner tag screen with that tag as its parameter. Tags whose IsTileVisible is
 * false are never shown.
 */
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Linq;
using SOLRIRO.Markets.Application.NavigationParams;
using SOLRIRO.Markets.Application.NavigationParams.Interfaces;
using SOLRIRO.Markets.Application.PresentationObjects.Interfaces;
using SOLRIRO.Markets.Application.ViewModels;

namespace SOLRIRO.Markets.Application.PresentationObjects
{
    public class MarketSearchTagsPO : POBase
    {
        /// <summary>
        /// The collapsed view shows one fewer than this. With 10 visible tags it shows 6 and
        /// TagsExpandable is true. With exactly 6 visible tags all of them show and TagsExpandable
        /// is false.
        /// </summary>
        private const int MinimumTagsCountToBeExpandable = 7;
        private readonly IMvxNavigationService _navigationService;
        private bool _tagsExpanded;

        public MarketSearchTagsPO(IMvxNavigationService navigationService, 
                                 System.Collections.Generic.IList<IMarketTagPO> tags, 
                                 string mostPopularLabelText,
                                 bool tilesVisible = true)
        {
            _navigationService = navigationService;
            AllTags = tags;
            TilesVisible = tilesVisible;
            // MarketTags is a snapshot, so later IsTileVisible changes appear only when
            // TagsExpanded next changes.
            MarketTags.AddRange(GetCollapsedTags);
            // A null or empty label falls back to the localized MostPopularMarkets text.
            MostPopularLabelText = string.IsNullOrEmpty(mostPopularLabelText)
                ? LocalizationProvider["MostPopularMarkets"]
                : mostPopularLabelText;
        }

        public event EventHandler OnTagsExpanded;

        public ICiObservableCollection<IMarketTagPO> MarketTags { get; } =
            new CiObservableCollection<IMarketTagPO>();

        public System.Collections.Generic.IEnumerable<IMarketTagPO> GetCollapsedTags =>
            VisibleTags.Take(MinimumTagsCountToBeExpandable - 1);

        /// <summary>
        /// Every read creates a new command that flips TagsExpanded.
        /// </summary>
        public IMvxCommand ExpandTagsCommand => new MvxCommand(() => TagsExpanded = !TagsExpanded);

        public System.Collections.Generic.IList<IMarketTagPO> AllTags { get; }

        public System.Collections.Generic.IEnumerable<IMarketTagPO> VisibleTags =>
            AllTags.Where(z => z.IsTileVisible);

        /// <summary>
        /// Every read creates a new command; running it navigates to MarketsSearchInnerTagViewModel
        /// carrying the selected tag.
        /// </summary>
        public IMvxAsyncCommand<IMarketTagPO> TagSelectionCommand =>
            new MvxAsyncCommand<IMarketTagPO>(tag =>
                _navigationService.Navigate<MarketsSearchInnerTagViewModel, IMarketsSearchInnerParams>
                    (new MarketsSearchInnerParams(tag)));

        public bool TagsExpanded
        {
            get => _tagsExpanded;
            set
            {
                if (_tagsExpanded == value)
                {
                    return;
                }

                _tagsExpanded = value;
                // Notifying ExpandTagsCommand makes bindings read it again, and that read creates
                // a fresh command instance.
                RaisePropertyChanged(() => ExpandTagsCommand);
                RaisePropertyChanged(() => TagsExpanded);
                if (_tagsExpanded)
                {
                    MarketTags.ReplaceWith(VisibleTags);
                }
                else
                {
                    MarketTags.ReplaceWith(GetCollapsedTags);
                }
                OnTagsExpanded?.Invoke(this, EventArgs.Empty);
            }
        }

        public string MostPopularLabelText { get; }

        public bool TilesVisible { get; }
        /// <summary>
        /// Recounts the visible tags on each read; 7 or more give true.
        /// </summary>
        public bool TagsExpandable => VisibleTags.Count() >= MinimumTagsCountToBeExpandable;
    }
}
