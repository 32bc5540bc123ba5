using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Core.DTO.Request;

/// <summary>The request body of the authentication service's LogOff call.</summary>
[DataContract]
public class ApiLogOffRequestDTO
{
}
