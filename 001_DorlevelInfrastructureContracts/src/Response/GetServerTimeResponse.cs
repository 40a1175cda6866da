/*
 * Returns the server's current time as a string under the member name serverTime.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using System.Runtime.Serialization;

    [DataContract(Name = "getServerTimeResponse", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetServerTimeResponse : BaseResponse
    {
        [DataMember(Name = "serverTime")]
        public string ServerTime { get; set; }
    }
}
