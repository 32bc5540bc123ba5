namespace FenvaRex.Domain.Enums.Chart;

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
