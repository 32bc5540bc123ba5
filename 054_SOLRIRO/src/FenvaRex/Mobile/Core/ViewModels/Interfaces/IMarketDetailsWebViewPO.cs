using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>A market details tab that shows a web page; <see cref="Url"/> is prepared on <see cref="IInitialize.Initialize"/>.</summary>
    public interface IMarketDetailsWebViewPO : IPOBase, ICollectionItem, IInitialize
    {
        string? Url { get; }

        IMarket Market { get; }
    }
}
