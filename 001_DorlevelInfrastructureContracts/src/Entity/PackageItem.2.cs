using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    [DataContract(Name = "packageItem", Namespace = "http://www.vendor.example/License/Server")]
    public class PackageItem : LicenseItem
    {
        [DataMember(Name = "installMasId")]
        public long? InstallMasId { get; set; }

        [DataMember(Name = "modules")]
        public List<ModuleItem> Modules { get; set; }

        [DataMember(Name = "mainVersion")]
        public int MainVersion { get; set; }

        [DataMember(Name = "mainVersionDesc")]
        public string MainVersionDesc { get; set; }

        [DataMember(Name = "subVersion")]
        public int? SubVersion { get; set; }

        [DataMember(Name = "subVersionDesc")]
        public string SubVersionDesc { get; set; }

        [DataMember(Name = "moduleDetails")]
        public string ModuleDetails { get; set; }
    }
}
