/*
 * Response type that adds no members, so it serializes only the result fields inherited from
 * BaseResponse.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "acknowledgementResponse", Namespace = "http://schemas.example/License/Server")]
    public class AcknowledgementResponse : BaseResponse
    {
    }
}
