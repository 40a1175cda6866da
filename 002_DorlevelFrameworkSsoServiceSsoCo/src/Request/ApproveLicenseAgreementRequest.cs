/*
 * Serializable request pairing an original and a new product key with a package id, the agreement
 * content as raw bytes and an install type from the LogoInstallTypes enum.
 */
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class ApproveLicenseAgreementRequest
    {
        [DataMember]
        public string OrgProductKey { get; set; }
        [DataMember]
        public string NewProductKey { get; set; }
        [DataMember]
        public int PackageId { get; set; }
        [DataMember]
        public byte[] AgreementContent { get; set; }
        [DataMember]
        public LogoInstallTypes LogoInstallType { get; set; }
    }
}
