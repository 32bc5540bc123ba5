/*
 * Transforms built chart data; the base adapter applies it to every rebuild's result before
 * display.
 */
using System.Threading.Tasks;
using SOLRIRO.Charts.Contracts.Models;

namespace SOLRIRO.Charts.DataAdapter.Services;

internal interface IChartTransactionsService
{
    Task<ChartData> ApplyClosable(ChartData chartData);
}
