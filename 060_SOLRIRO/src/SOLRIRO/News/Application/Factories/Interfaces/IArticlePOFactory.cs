/*
 * Builds an article presentation object and wires in the close command supplied by the caller.
 */
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using MvvmCross.Commands;
namespace SOLRIRO.News.Application.Factories.Interfaces;

public interface IArticlePOFactory
{
    IArticlePO Create(IMvxAsyncCommand closeCommand);
}
