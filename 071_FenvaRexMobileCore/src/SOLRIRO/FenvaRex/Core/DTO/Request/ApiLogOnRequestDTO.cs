using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Core.DTO.Request;

/// <summary>The request body of the authentication service's LogOn call.</summary>
[DataContract]
public class ApiLogOnRequestDTO
{
}
