/*
 * Declares a collection item presentation object exposing a nullable URL and its IMarket.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces;

public interface IMarketDetailsWebViewPO : IPOBase, ICollectionItem, IInitialize
{
    string? Url { get; }

    IMarket Market { get; }
}
