/*
 * Declares a public class that defines no members.
 */
namespace SOLRIRO.Mocks.DataProviders.Factories
{
    public class WatchlistsResponseFactory
    {
    }
}
