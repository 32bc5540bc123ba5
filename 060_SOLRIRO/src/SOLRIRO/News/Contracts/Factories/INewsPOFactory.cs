/*
 * Declares two IPOBase factory methods, one without arguments and one taking an IMarket.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.News.Contracts.Factories;

public interface INewsPOFactory
{
    IPOBase Create();

    IPOBase Create(IMarket market);
}
