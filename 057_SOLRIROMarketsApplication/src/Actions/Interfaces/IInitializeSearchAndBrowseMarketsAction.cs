/*
 * Declares a memberless guarded data-context action over an observable IPOBase collection, taking
 * a tag and count pair.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Application.Actions.Interfaces;

public interface IInitializeSearchAndBrowseMarketsAction : IGuardedDataContextAction<CiObservableCollection<IPOBase>, (int tag, int count)>
{
}
