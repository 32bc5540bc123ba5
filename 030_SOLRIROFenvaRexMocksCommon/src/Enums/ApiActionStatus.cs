/*
 * Success or failure of an API action; the default value 0 matches neither member.
 */
namespace SOLRIRO.FenvaRex.Mocks.Common.Enums
{
    public enum ApiActionStatus
    {
        Success = 1,
        Failure = 2
    }
}
