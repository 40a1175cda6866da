using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request {
    [DataContract(Name = "getInstallLogReq", Namespace = ServiceConstants.NAMESPACE)]
    [XmlRoot("getInstallLogReq", Namespace = ServiceConstants.NAMESPACE)]
    public class GetInstallLogRequest : AuthenticatedRequest {
        [DataMember(Name = "logId")]
        [XmlElement("logId")]
        public Int64? LogId { get; set; }
        [DataMember(Name = "customerCode")]
        [XmlElement("customerCode")]
        public String CustomerCode { get; set; }
        [DataMember(Name = "packageId")]
        [XmlElement("packageId")]
        public Int32? PackageId { get; set; }
    }
}
