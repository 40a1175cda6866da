using Dorlevel.Infrastructure.Contracts.DTO;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getInstallTraResp", Namespace = "http://schemas.example/License/Server")]
    [XmlRoot("getInstallTraResp", Namespace = "http://schemas.example/License/Server")]
    public class GetLicensesResponse : BaseResponse
    {
        [DataMember(Name = "installTra")]
        [XmlElement("installTra")]
        public InstallMasDTO[] Licenses { get; set; }
    }
}
