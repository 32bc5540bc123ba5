namespace FenvaRex.Domain.Enums.Chart;

public enum PriceType
{
    Mid,
    Bid,
    Ask
}
