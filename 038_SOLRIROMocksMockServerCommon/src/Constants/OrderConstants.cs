/*
 * Holds placeholder tokens for mocked order data: fixed status and transaction id tokens, plus
 * regex patterns for numbered order and position id tokens.
 */
namespace SOLRIRO.Mocks.MockServer.Common.Constants
{
    public static class OrderConstants
    {
        public const string StatusIdTemplateToken = "$statusId$";
        public const string TransactionIdTemplateToken = "$transactionId$";
        /// <summary>
        /// Matches tokens such as $orderId_12$; the dollar signs are escaped so they match
        /// literally, not as end anchors.
        /// </summary>
        public const string OrderIdRegexPattern = @"\$orderId_[0-9]+\$";
        public const string PositionIdRegexPattern = @"\$positionId_[0-9]+\$";
    }
}
