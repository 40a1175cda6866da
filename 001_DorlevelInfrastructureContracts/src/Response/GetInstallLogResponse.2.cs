using Dorlevel.Infrastructure.Contracts.DTO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getInstallLogResp", Namespace = "http://schemas.example/License/Server")]
    [XmlRoot("getInstallLogResp", Namespace = "http://schemas.example/License/Server")]
    public class GetInstallLogResponse : BaseResponse
    {
        [DataMember(Name = "logs")]
        [XmlElement("logs")]
        public InstallLogDTO[] Logs { get; set; }
    }
}
