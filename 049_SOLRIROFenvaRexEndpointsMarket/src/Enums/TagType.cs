/*
 * Names the two tag levels, Primary and Secondary; the default value zero has no name.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Market.Enums;

public enum TagType
{
    Primary = 1,
    Secondary = 2
}
