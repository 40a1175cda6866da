/*
 * Request carrying a package id, the new product key, a hardware id and an IP address as strings,
 * and original and new versions as longs.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class ReActivateLogoLicenseRequest
    {
        [DataMember]
        public int PackageId { get; set; }
        [DataMember]
        public string NewProductKey { get; set; }
        [DataMember]
        public string HardwareId { get; set; }
        [DataMember]
        public string IpAddress { get; set; }
        [DataMember]
        public long OrgVersion { get; set; }
        [DataMember]
        public long NewVersion { get; set; }
    }
}
