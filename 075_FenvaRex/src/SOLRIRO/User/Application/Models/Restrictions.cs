/*
 * Immutable record of whether a client account accepts new business. Its id is a long, unlike the
 * int client account ids elsewhere.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.User.Application.Models
{
    public class Restrictions : IRestrictions
    {
        public Restrictions(long clientAccountId, bool acceptNewBusiness)
        {
            ClientAccountId = clientAccountId;
            AcceptNewBusiness = acceptNewBusiness;
        }

        public long ClientAccountId { get; }

        public bool AcceptNewBusiness { get; }
    }
}
