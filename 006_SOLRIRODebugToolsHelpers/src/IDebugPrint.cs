/*
 * Declares an empty interface with no members to implement.
 */
namespace SOLRIRO.DebugTools.Helpers
{
    public interface IDebugPrint
    {
    }
}
