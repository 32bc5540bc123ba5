/*
 * Builds the tag browser's presentation object for the markets search view model. Execute loads
 * all tags from the repository and maps them to presentation objects sorted by weighting.
 * ProcessVisibility may then hide one tile, depending on the user. The result is either the full
 * top-level list (for DefaultTag) or the children of one tag. It is assigned to the view model on
 * the main thread because the action itself runs on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using MapsterMapper;
using MvvmCross.Base;
using MvvmCross.Navigation;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.PresentationObjects.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.Actions;

public class InitializeSearchAndBrowseMarketsTagsAction :
    GuardedDataContextAction<IMarketsSearchTagsViewModel, int>,
    IInitializeSearchAndBrowseMarketsTagsAction
{
    private readonly IMvxNavigationService _navigationService;
    private readonly ITagsRepository _tagsRepository;
    private readonly IMapper _mapper;
    private readonly IMvxMainThreadAsyncDispatcher _mvxMainThreadAsyncDispatcher;
    private readonly IInterestingItemsPlugin _interestingItemsPlugin;
    private readonly IUserRepository _userRepository;

    public InitializeSearchAndBrowseMarketsTagsAction(IMvxNavigationService navigationService,
        ITagsRepository tagsRepository,
        IMapper mapper,
        IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher,
        IInterestingItemsPlugin interestingItemsPlugin,
        IUserRepository userRepository)
    {
        _navigationService = navigationService;
        _tagsRepository = tagsRepository;
        _mapper = mapper;
        _mvxMainThreadAsyncDispatcher = mvxMainThreadAsyncDispatcher;
        _interestingItemsPlugin = interestingItemsPlugin;
        _userRepository = userRepository;
    }

    /// <summary>
    /// Sentinel tag id that asks for every top-level tag instead of the children of one tag.
    /// </summary>
    public const int DefaultTag = -1;
    protected override bool ShouldRunOnBackgroundThread => true;
    protected override bool ShouldNotifyAboutLongOperation => true;

    protected override async Task Execute(int tagId, CancellationToken cancellationToken = default)
    {
        var marketTagRetrieved = await _tagsRepository.GetTags();
        // Highest weighting comes first, so weightings 2, 9, 5 end up ordered 9, 5, 2.
        var marketTags = _mapper
            .Map<IList<IMarketTagPO>>(marketTagRetrieved)
            .OrderByDescending(t => t.Weighting)
            .ToList();

        // Runs before the presentation object is built, so the hidden flag is already set on the
        // same tag instances the object receives.
        ProcessVisibility(marketTags);

        // The last argument is false only when exactly one tag exists.
        var searchTagsDefault = tagId == DefaultTag
            ? new MarketSearchTagsPO(_navigationService, marketTags, GetPopularMarketHeaderTextFromKvp(),
                marketTags.Count != 1)
            : GetTagsForNonDefaultTag(marketTags, tagId);

        // ShouldRunOnBackgroundThread is true, so the view model property is set through the
        // main-thread dispatcher rather than directly. When a non-default id matches no tag, null
        // is assigned.
        await _mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(() => DataContext.TagsPO = searchTagsDefault, true);
    }

    /// <summary>
    /// Acts only for users whose IsObsatoTradingUser role flag is set. It searches top-level tags
    /// only, so a child tag with the configured id stays visible.
    /// </summary>
    private void ProcessVisibility(IEnumerable<IMarketTagPO> tags)
    {
        var user = _userRepository.GetUser();
        if (!user.Roles.IsObsatoTradingUser)
        {
            return;
        }

        var popularMarketTagId = _interestingItemsPlugin.GetItemAsInt("popular_markettag");
        var popularMarketTag = tags.FirstOrDefault(marketTagPo =>
            marketTagPo.MarketTagId == popularMarketTagId);
        if (popularMarketTag != null)
        {
            popularMarketTag.IsTileVisible = false;
        }
    }

    /// <summary>
    /// Returns null when no top-level tag has the id. Otherwise it lists that tag's children, and
    /// the last argument is always true.
    /// </summary>
    private MarketSearchTagsPO? GetTagsForNonDefaultTag(List<IMarketTagPO> marketTagPos, int tagId)
    {
        var marketTagPO = marketTagPos?.FirstOrDefault(m => m.MarketTagId == tagId);
        return marketTagPO == null
            ? null
            : new MarketSearchTagsPO(_navigationService, marketTagPO.Children, GetPopularMarketHeaderTextFromKvp(), true);
    }

    private string GetPopularMarketHeaderTextFromKvp() =>
        _interestingItemsPlugin.GetItem("MarketsTabHeaderName");
}
