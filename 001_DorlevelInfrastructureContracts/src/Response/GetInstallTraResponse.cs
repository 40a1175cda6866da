/*
 * Returns install transaction records as an array. Both DataContract and XmlSerializer attributes
 * are present, so either serializer emits a getInstallTraResp root with traList elements.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.DTO;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract(Name = "getInstallTraResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    [XmlRoot(ElementName = "getInstallTraResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetInstallTraResponse : BaseResponse
    {
        [XmlElement(ElementName = "traList")]
        [DataMember(Name = "traList")]
        public InstallTraDTO[] TraList { get; set; }
    }
}
