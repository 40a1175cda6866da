using Dorlevel.Infrastructure.Contracts.Entity;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getLogoLicenseResp", Namespace = "http://schemas.example/License/Server")]
    [XmlRoot("getLogoLicenseResp", Namespace = "http://schemas.example/License/Server")]
    public class GetLogoLicenseResponse : BaseResponse
    {
        [DataMember(Name = "licensePackage")]
        public LicensePackage LicensePackage { get; set; }

        [DataMember(Name = "logoResultCode")]
        public int LogoResultCode { get; set; }

        [DataMember(Name = "activationCode")]
        public string ActivationCode { get; set; }
    }
}
