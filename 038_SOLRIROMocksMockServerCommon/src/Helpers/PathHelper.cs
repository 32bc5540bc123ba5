/*
 * Derives mocked-data locations from the current working directory. CreateFolderPath nests the
 * parent and current folder names under MockData. CreateTestServerName picks a server name from
 * the MockData subfolders or from the path itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SOLRIRO.Mocks.MockServer.Common.Helpers
{
    public static class PathHelper
    {        
        //get the current path's directory name which corresponds to the get method name
        public static string CreateFolderPath()
            => $"{Directory.GetCurrentDirectory()}{Path.DirectorySeparatorChar}{Constants.PathConstants.MockDataFolder}{Path.DirectorySeparatorChar}{new DirectoryInfo(Path.GetDirectoryName(Directory.GetCurrentDirectory())).Name}{Path.DirectorySeparatorChar}{new DirectoryInfo(Directory.GetCurrentDirectory()).Name}";

        //common/test server name to create mocked data
        public static string CreateTestServerName()
        {
            var assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            var casablancaProjectName = Constants.PathConstants.DataProvidersProjectName;
            var serverProjectName = Constants.PathConstants.MockServerCommonProjectName;
            var applicationPath = Directory.GetCurrentDirectory();
            // For the fallback, segments are scanned from the end, so
            // /p/SOLRIRO.Mocks.DataProviders/bin gives SOLRIRO.Mocks.DataProviders; null if
            // neither project name appears.
            var directoryArray = applicationPath.Split(Path.DirectorySeparatorChar);

            //NET Core MOQ App   
            if (applicationPath.Contains(assemblyName))
            {
                // Only a direct MockData child is searched; the last subfolder whose name starts
                // with solriro.mocks., ignoring case, wins, or null if none.
                return Directory.GetDirectories(Directory.GetCurrentDirectory())
                    .Select(x => x.Split(Path.DirectorySeparatorChar))
                    .Where(x => x.Last() == Constants.PathConstants.MockDataFolder)
                    .SelectMany(x => Directory.GetDirectories(string.Join($"{Path.DirectorySeparatorChar}", x)))
                    .Select(x => x.Split(Path.DirectorySeparatorChar))
                    .LastOrDefault(x => x.Last().ToLower().StartsWith("solriro.mocks."))?.Last();
            }

            //Server Console App
            return directoryArray.Reverse().SkipWhile(x => x != serverProjectName && x != casablancaProjectName).FirstOrDefault();
        }
    }
}
