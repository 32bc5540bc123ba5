/*
 * Names of the files, folders and projects that mocked server data is stored under or located by.
 */
namespace SOLRIRO.Mocks.MockServer.Common.Constants
{
    public static class PathConstants
    {
        public const string IdsFileName = "ids.txt";
        public const string ApiDataFileName = "data_api.json";        
        /// <summary>
        /// The {0} is a format slot, so string.Format(LsDataFileName, 3) gives data_ls_3.json.
        /// </summary>
        public const string LsDataFileName = "data_ls_{0}.json";
        public const string TransactionIdFileName = "transaction_id.txt";
        public const string MockDataFolder = "MockData";
        public const string MockServerTempDataFolder = "MockServerTempData";
        /// <summary>
        /// CreateTestServerName matches this name and DataProvidersProjectName against path
        /// segments.
        /// </summary>
        public const string MockServerCommonProjectName = "SOLRIRO.Mocks.MockServer.Common";
        public const string DataProvidersProjectName = "SOLRIRO.Mocks.DataProviders";
    }
}
