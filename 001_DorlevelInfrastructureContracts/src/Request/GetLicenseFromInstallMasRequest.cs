/*
 * Serializable data contract asking for a license by one 64-bit InstallMasId.
 */
using System;
using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request {
    [DataContract(Name = "getLicenseFromInstallMasRequest", Namespace = ServiceConstants.NAMESPACE)]
    public class GetLicenseFromInstallMasRequest : AuthenticatedRequest {
        /// <summary>
        /// Serialized as installMasId, so clients must send that exact element name.
        /// </summary>
        [DataMember(Name = "installMasId")]
        public Int64 InstallMasId { get; set; }        
    }
}
