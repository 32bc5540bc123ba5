using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Core.DTO.Response;

/// <summary>
/// The error part of an API reply: a code and its message (empty when the call succeeded).
/// </summary>
[DataContract]
public class ApiErrorResponseDTO
{
    [DataMember]
    public int ErrorCode { get; set; }

    [DataMember]
    public string ErrorMessage { get; set; }
}
