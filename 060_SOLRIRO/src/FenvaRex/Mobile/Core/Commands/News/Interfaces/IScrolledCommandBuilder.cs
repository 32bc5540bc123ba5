/*
 * Declares a memberless async guarded command builder over an INewsPO data context, with bool as
 * its second type argument.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.News.Interfaces;

public interface IScrolledCommandBuilder : IAsyncGuardedDataContextCommandBuilder<INewsPO, bool>
{
}
