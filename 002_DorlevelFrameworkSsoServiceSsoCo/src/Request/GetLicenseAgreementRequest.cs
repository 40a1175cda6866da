/*
 * Request carrying every input a license agreement lookup receives: a language id as an int,
 * original and new product keys, agreement content bytes, an install type enum, a setup version
 * string and a package id.
 */
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetLicenseAgreementRequest
    {
        [DataMember]
        public int Language { get; set; }
        [DataMember]
        public string OrgProductKey { get; set; }
        [DataMember]
        public string NewProductKey { get; set; }
        [DataMember]
        public byte[] AgreementContent { get; set; }
        [DataMember]
        public LogoInstallTypes LogoInstallType { get; set; }
        [DataMember]
        public string SetupVersion { get; set; }
        [DataMember]
        public int PackageId { get; set; }
    }
}
