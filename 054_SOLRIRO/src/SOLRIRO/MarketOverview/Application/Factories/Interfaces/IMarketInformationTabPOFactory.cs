/*
 * Creates the web-view presentation object for a market's information tab.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using System.Runtime.CompilerServices;

namespace SOLRIRO.MarketOverview.Application.Factories.Interfaces;

public interface IMarketInformationTabPOFactory
{
    IMarketDetailsWebViewPO Create(IMarket market);
}
