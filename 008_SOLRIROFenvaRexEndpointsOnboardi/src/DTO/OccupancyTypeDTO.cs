/*
 * Occupancy type lookup entry; it has only the inherited Id and Name.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class OccupancyTypeDTO : EntryDTOBase
    {
    }
}
