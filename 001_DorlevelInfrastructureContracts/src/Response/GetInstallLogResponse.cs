/*
 * Returns install log records as an array. It is attributed for both DataContractSerializer and
 * XmlSerializer, so both use the getInstallLogResp root and logs elements.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.DTO;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract(Name = "getInstallLogResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    [XmlRoot(ElementName = "getInstallLogResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetInstallLogResponse : BaseResponse
    {
        [DataMember(Name = "logs")]
        [XmlElement(ElementName = "logs")]
        public InstallLogDTO[] Logs { get; set; }
    }
}
