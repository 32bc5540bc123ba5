using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SOLRIRO.Mocks.MockServer.Common.Helpers
{	
    public static class MockedDataHelper
    {        
        //token string format: $orderId_X$, $positionId_X$ (where X is the OrderId or PositionId)
        //group the tokens by token name (not including the ids) and map each token name to its first token in the dictionary
        public static Dictionary<string, string> CreateAndInitTokenDic(IEnumerable<string> tokenStrings)
            => tokenStrings
                .Where(x => x != null)
                .Select(x =>
                    new
                    {
                        TokenId = x,
                        TokenName = Regex.Replace(Regex.Replace(x,
                            Constants.OrderConstants.OrderIdRegexPattern, string.Empty),
                            Constants.OrderConstants.PositionIdRegexPattern, string.Empty)
                    })
                .GroupBy(x => x.TokenName)
                .ToDictionary(x => x.Key, x => x.First().TokenId);
  
    }
}
