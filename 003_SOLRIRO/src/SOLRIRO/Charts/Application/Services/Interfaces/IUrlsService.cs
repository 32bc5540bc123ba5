/*
 * Builds the address of the simple or extended chart for a market from the given URL settings.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Charts.Application.Models;

namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface IUrlsService
    {
        string PrepareSimpleChartUrl(IMarket market, IChartUrlSettings settings);
        string PrepareExtendedChartUrl(IMarket market, IChartUrlSettings settings);
    }
}
