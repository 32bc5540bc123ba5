/*
 * Holds a chart layout string that callers can set but cannot read back through this property.
 */
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Models.Chart
{
    public class ChartLayoutDetails
    {
        string _chartLayout;
        public string ChartLayout
        {
            set { _chartLayout = value; }
        }
    }
}
