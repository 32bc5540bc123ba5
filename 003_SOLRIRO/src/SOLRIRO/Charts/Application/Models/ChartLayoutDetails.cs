using FenvaRex.Domain.Enums.Chart;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Common.Converters;

namespace SOLRIRO.Charts.Application.Models
{
    public class ChartLayoutDetails
    {
        public string ChartLayout { get; set; }
    }
}
