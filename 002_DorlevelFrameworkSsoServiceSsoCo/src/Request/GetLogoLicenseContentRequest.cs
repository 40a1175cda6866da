/*
 * Request whose one member is the PackageId of the package whose license content is wanted.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetLogoLicenseContentRequest
    {
        [DataMember]
        public int PackageId { get; set; }
    }
}
