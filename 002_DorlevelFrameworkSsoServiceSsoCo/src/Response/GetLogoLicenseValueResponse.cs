/*
 * Response returning a single looked-up value as a string.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLogoLicenseValueResponse : BaseResponse
    {
        [DataMember]
        public string Value { get; set; }
    }
}
