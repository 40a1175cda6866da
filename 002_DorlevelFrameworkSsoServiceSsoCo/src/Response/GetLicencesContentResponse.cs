/*
 * Response carrying license content as a byte array, which the data contract serializer writes as
 * base64.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLicencesContentResponse : BaseResponse
    {
        [DataMember] public byte[] LicenseContent { get; set; }
    }
}
