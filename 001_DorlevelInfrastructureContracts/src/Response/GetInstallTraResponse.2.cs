using Dorlevel.Infrastructure.Contracts.DTO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getInstallTraResp", Namespace = "http://schemas.example/License/Server")]
    [XmlRoot("getInstallTraResp", Namespace = "http://schemas.example/License/Server")]
    public class GetInstallTraResponse : BaseResponse
    {
        [DataMember(Name = "traList")]
        [XmlElement("traList")]
        public InstallTraDTO[] TraList { get; set; }
    }
}
