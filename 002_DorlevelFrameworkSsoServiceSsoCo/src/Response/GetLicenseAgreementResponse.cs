/*
 * Response returning the agreement content as raw bytes, a product key list packed into one
 * string, and an IsApproved flag.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLicenseAgreementResponse : BaseResponse
    {
        [DataMember]
        public byte[] LicenseAgreementContent { get; set; }
        [DataMember]
        public string ProductKeyList { get; set; }
        [DataMember]
        public bool IsApproved { get; set; }
    }
}
