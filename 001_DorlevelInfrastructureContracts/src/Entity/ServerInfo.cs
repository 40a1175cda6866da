/*
 * Describes the client machine for the license server: disk volume, Windows version and
 * identifiers, CPU, memory, board, and machine and domain names. Each property has both a Json.NET
 * name and a data contract name, so the same object can be written as JSON or through the WCF
 * serializer. Those name pairs must stay in step with the server. The IP address is kept on the
 * object but is left out of both serialized forms.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    

    [DataContractAttribute(Name = "machine", Namespace = "http://www.dorlevel.example/License")]
    public class ServerInfo
    {

        /// <summary>
        /// The fields only hold values, and no property validates or trims what it is given.
        /// </summary>
        private string diskVolumeId;

        private int winMajorVersion;

        private int winPlatform;

        private string windowsProductId;

        private long windowsInstallDate;

        private string windowsMachineGuid;

        private string cpuIdentifier;

        private string cpuName;

        private long memorySize;

        private string boardManufacturer;

        private string boardProduct;

        private string machineName;

        private string domainName;

        private string ipAddress;

        /// <summary>
        /// As on most members, the JSON name and the contract name match here, so both formats
        /// write vol.
        /// </summary>
        [JsonPropertyAttribute("vol")]
        [DataMemberAttribute(Name = "vol")]
        public string DiskVolumeId {
            get { return this.diskVolumeId; }
            set { this.diskVolumeId = value; }
        }

        [JsonPropertyAttribute("winVersion")]
        [DataMemberAttribute(Name = "winVersion")]
        public int WinMajorVersion {
            get { return this.winMajorVersion; }
            set { this.winMajorVersion = value; }
        }

        [JsonPropertyAttribute("winPlatform")]
        [DataMemberAttribute(Name = "winPlatform")]
        public int WinPlatform {
            get { return this.winPlatform; }
            set { this.winPlatform = value; }
        }

        /// <summary>
        /// The two names differ for this member: JSON output uses pid while the WCF contract uses
        /// winProductId, so a reader must use the name that matches the format it receives.
        /// </summary>
        [JsonPropertyAttribute("pid")]
        [DataMemberAttribute(Name = "winProductId")]
        public string WindowsProductId {
            get { return this.windowsProductId; }
            set { this.windowsProductId = value; }
        }

        /// <summary>
        /// A long with no unit fixed in this class, unlike the string dates used in the other
        /// contracts.
        /// </summary>
        [JsonPropertyAttribute("installDate")]
        [DataMemberAttribute(Name = "installDate")]
        public long WindowsInstallDate {
            get { return this.windowsInstallDate; }
            set { this.windowsInstallDate = value; }
        }

        [JsonPropertyAttribute("mGuid")]
        [DataMemberAttribute(Name = "mGuid")]
        public string WindowsMachineGuid {
            get { return this.windowsMachineGuid; }
            set { this.windowsMachineGuid = value; }
        }

        [JsonPropertyAttribute("cpuId")]
        [DataMemberAttribute(Name = "cpuId")]
        public string CpuIdentifier {
            get { return this.cpuIdentifier; }
            set { this.cpuIdentifier = value; }
        }

        [JsonPropertyAttribute("cpuName")]
        [DataMemberAttribute(Name = "cpuName")]
        public string CpuName {
            get { return this.cpuName; }
            set { this.cpuName = value; }
        }

        /// <summary>
        /// Also a long, so memory sizes beyond the int range still fit.
        /// </summary>
        [JsonPropertyAttribute("memSize")]
        [DataMemberAttribute(Name = "memSize")]
        public long MemorySize {
            get { return this.memorySize; }
            set { this.memorySize = value; }
        }

        [JsonPropertyAttribute("boardMan")]
        [DataMemberAttribute(Name = "boardMan")]
        public string BoardManufacturer {
            get { return this.boardManufacturer; }
            set { this.boardManufacturer = value; }
        }

        [JsonPropertyAttribute("boardProduct")]
        [DataMemberAttribute(Name = "boardProduct")]
        public string BoardProduct {
            get { return this.boardProduct; }
            set { this.boardProduct = value; }
        }

        [JsonPropertyAttribute("mName")]
        [DataMemberAttribute(Name = "mName")]
        public string MachineName {
            get { return this.machineName; }
            set { this.machineName = value; }
        }

        [JsonPropertyAttribute("domain")]
        [DataMemberAttribute(Name = "domain")]
        public string DomainName {
            get { return this.domainName; }
            set { this.domainName = value; }
        }

        /// <summary>
        /// It has neither a JSON name nor a data member, and IgnoreDataMember is set, so IpAddress
        /// never goes on the wire and is only set and read in process.
        /// </summary>
        [IgnoreDataMember]
        public string IpAddress {
            get { return this.ipAddress; }
            set { this.ipAddress = value; }
        }
    }
}
