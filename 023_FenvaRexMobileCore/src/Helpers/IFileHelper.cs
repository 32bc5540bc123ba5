/*
 * Contract implemented by FileHelper for reading and deserializing embedded resources.
 */
using System.Reflection;

namespace FenvaRex.Mobile.Core.Helpers
{
    public interface IFileHelper
    {
        string ReadFileFromResources(string fileName, string path);

        T DeserializeJsonFile<T>(string fileName, string projectPrefix, Assembly assembly);
    }
}
