/*
 * Lists the available chart drawing styles, from bars and candles to Renko, Kagi and baseline.
 */
namespace SOLRIRO.Charts.Application.Enums
{
    public enum ChartType
    {
        Bar,
        Candles,
        Line,
        Area,
        Renko,
        Kagi,
        PointAndFigure,
        LineBreak,
        HeikinAshi,
        HollowCandles,
        Baseline
    }
}
