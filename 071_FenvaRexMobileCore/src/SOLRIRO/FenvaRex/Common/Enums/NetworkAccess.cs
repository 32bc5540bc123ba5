/*
 * Levels of network reachability, with Unknown as the zero default value.
 */
namespace SOLRIRO.FenvaRex.Common.Enums
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }
}
