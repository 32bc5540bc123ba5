/*
 * Reply to the delete call, reporting in one flag whether the watchlist was deleted.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request
{
    [DataContract]
    public class ApiDeleteWatchlistResponseDTO
    {
        private bool _deleted;

        [DataMember]
        public bool Deleted { get => _deleted; set => _deleted = value; }
    }
}
