using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request {
    [DataContract(Name = "getInstallTraResp", Namespace = ServiceConstants.NAMESPACE)]
    [XmlRoot("getInstallTraResp", Namespace = ServiceConstants.NAMESPACE)]
    public class GetInstallTraRequest : AuthenticatedRequest {
        [DataMember(Name = "customerCode")]
        [XmlElement("customerCode")]
        public String CustomerCode { get; set; }
        [DataMember(Name = "packageId")]
        [XmlElement("packageId")]
        public Int32? PackageId { get; set; }
    }

    [DataContract(Name = "getInstallTraReq", Namespace = ServiceConstants.NAMESPACE)]
    [XmlRoot("getInstallTraReq", Namespace = ServiceConstants.NAMESPACE)]
    public class GetLicensesRequest : AuthenticatedRequest {
        [DataMember(Name = "customerCode")]
        [XmlElement("customerCode")]
        public String CustomerCode { get; set; }
        [DataMember(Name = "packageId")]
        [XmlElement("packageId")]
        public Int32? PackageId { get; set; }
    }

    [DataContract(Name = "getInstallTraWithLogIdReq", Namespace = ServiceConstants.NAMESPACE)]
    [XmlRoot("getInstallTraWithLogIdReq", Namespace = ServiceConstants.NAMESPACE)]
    public class GetInstallTraWithLogIdRequest : AuthenticatedRequest {
        [DataMember(Name = "logId")]
        [XmlElement("logId")]
        public Int64 LogId { get; set; }
    }
}
