namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Enums
{
    /// <summary>Direction of the last price move as the price stream sends it (0 down, 1 up); Unknown for anything else.</summary>
    public enum DirectionType
    {
        Unknown = -1,
        Down = 0,
        Up = 1
    }
}
