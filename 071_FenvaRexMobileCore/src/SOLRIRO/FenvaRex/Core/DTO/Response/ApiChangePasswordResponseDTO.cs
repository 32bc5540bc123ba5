using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Core.DTO.Response;

/// <summary>The response body of the authentication service's ChangePassword call.</summary>
[DataContract]
public class ApiChangePasswordResponseDTO
{
}
