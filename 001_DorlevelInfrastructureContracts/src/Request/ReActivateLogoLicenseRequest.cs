/*
 * Serializable request to re-activate a package's license under a new product key, sending the
 * hardware ID, IP address and both the original and new versions. SecureRequest supplies the rest.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Infrastructure.Contracts.Request {
    /// <summary>
    /// Unlike the other request contracts, this contract name has no Request suffix, so clients
    /// must match reActivateLogoLicense exactly.
    /// </summary>
    [DataContract(Name = "reActivateLogoLicense", Namespace = ServiceConstants.NAMESPACE)]
    public class ReActivateLogoLicenseRequest : SecureRequest {
        [DataMember(Name = "packageId")]
        public Int32 PackageId { get; set; }
        [DataMember(Name = "newProductKey")]
        public String NewProductKey { get; set; }
        [DataMember(Name = "hardwareId")]
        public String HardwareId { get; set; }
        [DataMember(Name = "ipAddress")]
        public String IpAddress { get; set; }
        [DataMember(Name = "orgVersion")]
        public Int64 OrgVersion { get; set; }
        [DataMember(Name = "newVersion")]
        public Int64 NewVersion { get; set; }
    }
}
