using System.Reflection;

namespace FenvaRex.Mobile.Core.Helpers
{
    /// <summary>Reads files embedded in the app's assemblies.</summary>
    public interface IFileHelper
    {
        /// <summary>Text of the resource named <paramref name="path"/> + <paramref name="fileName"/>; throws <see cref="System.IO.FileNotFoundException"/> when there is none.</summary>
        string ReadFileFromResources(string fileName, string path);

        /// <summary>The JSON resource of <paramref name="assembly"/> under <paramref name="projectPrefix"/> whose name ends with <paramref name="fileName"/>, deserialized.</summary>
        T DeserializeJsonFile<T>(string fileName, string projectPrefix, Assembly assembly);
    }
}
