/*
 * Reads embedded resources as text and deserializes JSON resources with Newtonsoft.Json. Both
 * public methods go through ReadResource, which throws FileNotFoundException when no resource
 * stream exists.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace FenvaRex.Mobile.Core.Helpers
{
    public class FileHelper : IFileHelper
    {
        /// <summary>
        /// Reads from the assembly that contains FileHelper; path and fileName are joined directly,
        /// with no separator added.
        /// </summary>
        public string ReadFileFromResources(string fileName, string path) =>
            ReadResource(typeof(FileHelper).Assembly, path + fileName);

        public T DeserializeJsonFile<T>(string fileName, string projectPrefix, Assembly assembly)
        {
            // If several manifest names match the prefix and the suffix, the first one returned
            // wins.
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.StartsWith(projectPrefix) && n.EndsWith(fileName))
                       ?? throw new FileNotFoundException($"No embedded resource {projectPrefix}*{fileName} in {assembly.GetName().Name}", fileName);
            return JsonConvert.DeserializeObject<T>(ReadResource(assembly, name));
        }

        private static string ReadResource(Assembly assembly, string name)
        {
            using var stream = assembly.GetManifestResourceStream(name)
                               ?? throw new FileNotFoundException($"No embedded resource {name} in {assembly.GetName().Name}", name);
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }
    }
}
