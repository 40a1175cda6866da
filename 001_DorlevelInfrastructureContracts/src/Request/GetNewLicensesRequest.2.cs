using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Infrastructure.Contracts.Entity;

namespace Dorlevel.Infrastructure.Contracts.Request {
    [DataContract(Name = "getNewLicenses", Namespace = ServiceConstants.NAMESPACE)]
    public class GetNewLicensesRequest : AuthenticatedRequest {
        [DataMember(Name = "newLicenses")]
        public List<NewLicense> NewLicenses { get; set; }
    }
}
