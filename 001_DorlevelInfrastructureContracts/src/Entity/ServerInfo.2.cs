namespace Dorlevel.Infrastructure.Contracts.Entity
{
    using System.Runtime.Serialization;
    using Newtonsoft.Json;

    [DataContract(Name = "machine", Namespace = "http://www.vendor.example/License")]
    public class ServerInfo
    {
        [DataMember(Name = "vol")]
        [JsonProperty("vol")]
        public string DiskVolumeId { get; set; }

        [DataMember(Name = "winVersion")]
        [JsonProperty("winVersion")]
        public int WinMajorVersion { get; set; }

        [DataMember(Name = "winPlatform")]
        [JsonProperty("winPlatform")]
        public int WinPlatform { get; set; }

        [DataMember(Name = "winProductId")]
        [JsonProperty("pid")]
        public string WindowsProductId { get; set; }

        [DataMember(Name = "installDate")]
        [JsonProperty("installDate")]
        public long WindowsInstallDate { get; set; }

        [DataMember(Name = "mGuid")]
        [JsonProperty("mGuid")]
        public string WindowsMachineGuid { get; set; }

        [DataMember(Name = "cpuId")]
        [JsonProperty("cpuId")]
        public string CpuIdentifier { get; set; }

        [DataMember(Name = "cpuName")]
        [JsonProperty("cpuName")]
        public string CpuName { get; set; }

        [DataMember(Name = "memSize")]
        [JsonProperty("memSize")]
        public long MemorySize { get; set; }

        [DataMember(Name = "boardMan")]
        [JsonProperty("boardMan")]
        public string BoardManufacturer { get; set; }

        [DataMember(Name = "boardProduct")]
        [JsonProperty("boardProduct")]
        public string BoardProduct { get; set; }

        [DataMember(Name = "mName")]
        [JsonProperty("mName")]
        public string MachineName { get; set; }

        [DataMember(Name = "domain")]
        [JsonProperty("domain")]
        public string DomainName { get; set; }

        [IgnoreDataMember]
        public string IpAddress { get; set; }
    }
}
