/*
 * Search-and-browse screen contract that combines the tags view model, reset-to-default and
 * account-switch handling, and adds an interaction for showing a spotlight.
 */
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.Shared.Abstractions.Interfaces;

namespace SOLRIRO.Markets.Application.ViewModels.Interfaces;

public interface IMarketsSearchAndBrowseViewModel : IMarketsSearchTagsViewModel, ISetToDefaultViewModel, ISwitchAccountHandler
{
    ICiInteraction ShowSpotlightIfNeededInteraction { get; }
}
