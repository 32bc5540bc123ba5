/*
 * Immutable pairing of a legal party id with a name, both fixed when the constructor runs.
 */
using FenvaRex.Domain.Interfaces;

namespace SOLRIRO.User.Application.Models
{
    public class AccountHolder : IAccountHolder
    {
        public AccountHolder(int legalPartyId, string name)
        {
            LegalPartyId = legalPartyId;
            Name = name;
        }

        public int LegalPartyId { get; }

        public string Name { get; }
    }
}
