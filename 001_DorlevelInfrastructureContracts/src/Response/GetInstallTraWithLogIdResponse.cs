/*
 * Returns the install transaction records tied to a log entry. Its DataContract and XML attributes
 * agree on the getInstallTraWithLogIdResp root and the traList element names.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.DTO;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract(Name = "getInstallTraWithLogIdResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    [XmlRoot(ElementName = "getInstallTraWithLogIdResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetInstallTraWithLogIdResponse : BaseResponse
    {
        [DataMember(Name = "traList")]
        [XmlElement(ElementName = "traList")]
        public InstallTraDTO[] TraList { get; set; }
    }
}
