/*
 * Kinds of mocked action, numbered from 1 rather than 0.
 */
namespace SOLRIRO.FenvaRex.Mocks.Common.Enums
{
    public enum ActionType
    {
        ApiResponse = 1,
        LsResponse = 2,
        PlaceOrderApiAction = 3
    }
}
