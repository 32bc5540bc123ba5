/*
 * Holds one long, distinctive separator for key-value text in process options.
 */
namespace SOLRIRO.Tools.Automation
{
    public class ProcessInfoConstants
    {
        public const string KvpSeparator = ":::KVP_SEPARATOR:::";
    }
}
