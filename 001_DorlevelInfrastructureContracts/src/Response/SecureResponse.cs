/*
 * Carries only a client time string. It does not derive from BaseResponse, so it has no shared
 * response members.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using System.Runtime.Serialization;

    [DataContract(Name = "secureResponse", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class SecureResponse
    {
        [DataMember(Name = "clientTime")]
        public string ClientTime { get; set; }
    }
}
