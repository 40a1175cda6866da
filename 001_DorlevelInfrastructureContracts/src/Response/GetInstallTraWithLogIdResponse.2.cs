using Dorlevel.Infrastructure.Contracts.DTO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getInstallTraWithLogIdResp", Namespace = "http://schemas.example/License/Server")]
    [XmlRoot("getInstallTraWithLogIdResp", Namespace = "http://schemas.example/License/Server")]
    public class GetInstallTraWithLogIdResponse : BaseResponse
    {
        [DataMember(Name = "traList")]
        [XmlElement("traList")]
        public InstallTraDTO[] TraList { get; set; }
    }
}
