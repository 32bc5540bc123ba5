/*
 * Mutable holder for a chart layout string with no other members.
 */
using FenvaRex.Domain.Enums.Chart;
using Newtonsoft.Json;

namespace SOLRIRO.Charts.Application.Models
{
    public class ChartLayoutDetails
    {
        public string ChartLayout { get; set; }
    }
}
