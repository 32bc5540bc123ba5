/*
 * Declares a memberless guarded data-context action over an INewsPO that takes an IMarket.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;

namespace SOLRIRO.News.Application.Actions.Interfaces;

public interface IFetchHeadlinesAction : IGuardedDataContextAction<INewsPO, IMarket>
{
}
