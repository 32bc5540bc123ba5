/*
 * Declares a memberless async guarded command builder whose data context is an INewsPO.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;

namespace SOLRIRO.News.Application.Commands.Interfaces;

public interface ICloseArticleCommandBuilder : IAsyncGuardedDataContextCommandBuilder<INewsPO>
{
}
