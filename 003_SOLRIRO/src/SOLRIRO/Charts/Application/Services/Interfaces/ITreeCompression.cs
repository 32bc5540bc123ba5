/*
 * Declares an empty interface; it has no members for implementers to provide.
 */
namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface ITreeCompression
    {
    }
}
