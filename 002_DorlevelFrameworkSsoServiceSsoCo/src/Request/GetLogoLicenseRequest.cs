/*
 * Request bundling credentials (a user name and password), original and new product keys, an
 * install type as a plain int, original and new versions as longs, a package id and a demo-usage
 * flag.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetLogoLicenseRequest
    {
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public string OrgProductKey { get; set; }
        [DataMember]
        public string NewProductKey { get; set; }
        /// <summary>
        /// InstallType is an int here, whereas ApproveLicenseAgreementRequest and
        /// GetLicenseAgreementRequest type their install field as the LogoInstallTypes enum.
        /// </summary>
        [DataMember]
        public int InstallType { get; set; }
        [DataMember]
        public long OrgVersion { get; set; }
        [DataMember]
        public long NewVersion { get; set; }
        [DataMember]
        public int PackageId { get; set; }
        [DataMember]
        public bool IsDemoUsage { get; set; }
    }
}
