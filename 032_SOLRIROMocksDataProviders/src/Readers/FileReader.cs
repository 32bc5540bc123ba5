/*
 * Reads mock JSON templates embedded as manifest resources and returns their whole text. Read
 * searches this library's own assembly under the template resource prefix. ReadJsonFile accepts
 * any prefix and assembly, and throws FileNotFoundException when no resource matches.
 */
using System.IO;
using System.Reflection;
using SOLRIRO.Mocks.DataProviders.Constants;

namespace SOLRIRO.Mocks.DataProviders.Readers
{
    internal class FileReader
    {
        /// <summary>
        /// Returns the assembly containing FileReader, so Read finds templates compiled into this
        /// library.
        /// </summary>
        private static Assembly ExecutingAssembly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Assembly.GetExecutingAssembly();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FileReader()
        {
        }

        public string Read(string fileName) => ReadJsonFile(fileName, ResourceConstants.MockTemplateResourcePath, ExecutingAssembly);

        public string ReadJsonFile(string fileName, string resourcePath, Assembly assembly)
        {
            // The resource name is the prefix and file name joined directly, with nothing inserted
            // between them. The prefix must therefore already end with its separator, for example
            // "Templates." plus "alerts.json".
            using var stream = assembly.GetManifestResourceStream(resourcePath + fileName)
                               ?? throw new FileNotFoundException("No mock template " + fileName, fileName);
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }
    }
}
