/*
 * Declares a memberless guarded data-context action over an IMarketsSearchTagsViewModel taking an
 * int.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.Actions.Interfaces;

public interface IInitializeSearchAndBrowseMarketsTagsAction : IGuardedDataContextAction<IMarketsSearchTagsViewModel, int>
{
}
