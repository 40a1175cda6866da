using Dorlevel.Infrastructure.Contracts.Entity;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract(Name = "getNewLicensesResp", Namespace = "http://schemas.example/License/Server")]
    [XmlRoot("getNewLicensesResp", Namespace = "http://schemas.example/License/Server")]
    public class GetNewLicensesResponse : BaseResponse
    {
        [DataMember(Name = "package")]
        [XmlElement("package")]
        public LicensePackage package { get; set; }
    }
}
