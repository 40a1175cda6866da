/*
 * Response for the Logo license operations. It returns the license package together with a
 * separate integer result code and an activation code string. These sit alongside whatever status
 * BaseResponse already carries.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract(Name = "getLogoLicenseResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    [XmlRoot(ElementName = "getLogoLicenseResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetLogoLicenseResponse : BaseResponse
    {
        [DataMember(Name = "licensePackage")]
        public LicensePackage LicensePackage { get; set; }

        /// <summary>
        /// Kept apart from the BaseResponse members, so callers read this code on its own.
        /// </summary>
        [DataMember(Name = "logoResultCode")]
        public int LogoResultCode { get; set; }

        [DataMember(Name = "activationCode")]
        public string ActivationCode { get; set; }
    }
}
