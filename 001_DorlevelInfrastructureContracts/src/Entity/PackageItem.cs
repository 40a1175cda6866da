/*
 * Describes a licensed package as the server sends it. It adds version numbers, their text labels,
 * an install record id and the package's modules to the fields of LicenseItem. Only the properties
 * marked as data members travel under the packageItem contract.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContractAttribute(Name="packageItem", Namespace="http://www.dorlevel.example/License/Server")]
    public class PackageItem : LicenseItem {
        /// <summary>
        /// Nullable, so the lack of an install record id is kept distinct from every real number.
        /// </summary>
        private System.Nullable<long> installMasId;

        private System.Collections.Generic.List<ModuleItem> modules;

        private int mainVersion;

        private string mainVersionDesc;

        /// <summary>
        /// SubVersion may be null, while MainVersion is a plain int that always carries a value and
        /// is 0 when never set.
        /// </summary>
        private System.Nullable<int> subVersion;

        private string subVersionDesc;

        private string moduleDetails;

        [DataMemberAttribute(Name = "installMasId")]
        public System.Nullable<long> InstallMasId {
            get { return this.installMasId; }
            set { this.installMasId = value; }
        }

        /// <summary>
        /// The setter stores the list as given, and each entry is written under ModuleItem's
        /// packageModule contract name.
        /// </summary>
        [DataMemberAttribute(Name = "modules")]
        public List<ModuleItem> Modules {
            get { return this.modules; }
            set { this.modules = value; }
        }

        [DataMemberAttribute(Name = "mainVersion")]
        public int MainVersion {
            get { return this.mainVersion; }
            set { this.mainVersion = value; }
        }

        [DataMemberAttribute(Name = "mainVersionDesc")]
        public string MainVersionDesc {
            get { return this.mainVersionDesc; }
            set { this.mainVersionDesc = value; }
        }

        [DataMemberAttribute(Name = "subVersion")]
        public System.Nullable<int> SubVersion {
            get { return this.subVersion; }
            set { this.subVersion = value; }
        }

        [DataMemberAttribute(Name = "subVersionDesc")]
        public string SubVersionDesc {
            get { return this.subVersionDesc; }
            set { this.subVersionDesc = value; }
        }

        [DataMemberAttribute(Name = "moduleDetails")]
        public string ModuleDetails {
            get { return this.moduleDetails; }
            set { this.moduleDetails = value; }
        }
    }
}
