/*
 * Request identifying, by PackageId alone, the package whose license info is wanted.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetLogoLicenseInfoRequest
    {
        [DataMember]
        public int PackageId { get; set; }
    }
}
