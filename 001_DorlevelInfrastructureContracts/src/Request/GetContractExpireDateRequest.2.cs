using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request {
    [DataContract(Name = "getContractExpireDateReq", Namespace = ServiceConstants.NAMESPACE)]
    public class GetContractExpireDateRequest : SecureRequest {
        [DataMember]
        public String CustomerCode { get; set; }
    }
}
