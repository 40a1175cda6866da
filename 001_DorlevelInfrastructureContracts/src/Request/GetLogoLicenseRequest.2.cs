using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Infrastructure.Contracts.Request {
    [DataContract(Name = "getLogoLicense", Namespace = ServiceConstants.NAMESPACE)]
    public class GetLogoLicenseRequest : SecureRequest {
        [DataMember(Name = "packageId")]
        public Int32 PackageId { get; set; }
        [DataMember(Name = "username")]
        public String Username { get; set; }
        [DataMember(Name = "password")]
        public String Password { get; set; }
        [DataMember(Name = "orgProductKey")]
        public String OrgProductKey { get; set; }
        [DataMember(Name = "newProductKey")]
        public String NewProductKey { get; set; }
        [DataMember(Name = "installType")]
        public Int32 InstallType { get; set; }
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
