/*
 * Returns a cached file's contents as a string, with the file name and path given separately.
 */
namespace SOLRIRO.Inbox.Application.Services.Interfaces
{
    public interface ICachedFileHelper
    {
        string ReadFile(string fileName, string path);
    }
}
