/*
 * Price move direction; Down, not Unknown, is the default value.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Enums
{
    public enum DirectionType
    {
        Unknown = -1,
        Down = 0,
        Up = 1
    }
}
