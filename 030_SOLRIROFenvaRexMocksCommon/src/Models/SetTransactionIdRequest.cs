/*
 * Request carrying a transaction id together with a stack trace string.
 */
namespace SOLRIRO.FenvaRex.Mocks.Common.Models
{
    public class SetTransactionIdRequest
    {
        public string TransactionId { get; set; }

        public string StackTrace { get; set; }
    }
}
