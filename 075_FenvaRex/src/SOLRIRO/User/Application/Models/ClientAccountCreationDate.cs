/*
 * Holds a creation time as separate Seconds and Nanos counts, stored exactly as given with no
 * normalisation or range checks.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.User.Application.Models
{
    public class ClientAccountCreationDate : IClientAccountCreationDate
    {
        public ClientAccountCreationDate(long seconds, long nanos)
        {
            Seconds = seconds;
            Nanos = nanos;
        }

        public long Seconds { get; }

        public long Nanos { get; }
    }
}
