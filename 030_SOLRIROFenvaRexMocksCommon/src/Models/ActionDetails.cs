/*
 * Bundles a mocked action's kind, its API and LsStatus outcomes, a content string and a mocked
 * data file name.
 */
using SOLRIRO.FenvaRex.Mocks.Common.Enums;

namespace SOLRIRO.FenvaRex.Mocks.Common.Models
{
    public class ActionDetails
    {
        public ActionType ActionType { get; set; }
        public ApiActionStatus ApiActionStatus { get; set; }
        public LsStatus LsStatus { get; set; }
        public string Content { get; set; }
        public string MockedDataFileName { get; set; }
    }
}
