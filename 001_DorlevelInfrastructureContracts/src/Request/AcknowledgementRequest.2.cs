using Dorlevel.Infrastructure.Contracts.Entity;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request {
    [DataContract(Name = "acknowledgementRequest", Namespace = ServiceConstants.NAMESPACE)]
    public class AcknowledgementRequest {
        [DataMember(Name = "partner")]
        public PartnerInfo Partner { get; set; }
        [DataMember(Name = "customerCode")]
        public string CustomerCode { get; set; }
        [DataMember(Name = "packages")]
        public Int32[] Packages { get; set; }
    }
}
