/*
 * Response returning its license data as an array of strings.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLogoLicenseInfoResponse:BaseResponse
    {
        [DataMember]
        public string[] LicenseStrings { get; set; }
    }
}
