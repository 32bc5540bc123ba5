using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Core.DTO.Response;

/// <summary>The response body of the authentication service's LogOn call.</summary>
[DataContract]
public class ApiLogOnResponseDTO
{
}
