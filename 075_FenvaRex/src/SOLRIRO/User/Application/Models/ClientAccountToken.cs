/*
 * Immutable pair linking a client account id to a token string; neither value is checked, trimmed
 * or altered on the way in.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.User.Application.Models
{
   public class ClientAccountToken : IClientAccountToken
   {
       public ClientAccountToken(int clientAccountId, string token)
       {
           ClientAccountId = clientAccountId;
           Token = token;
       }

       public int ClientAccountId { get; }
       public string Token { get; }
   }
}
