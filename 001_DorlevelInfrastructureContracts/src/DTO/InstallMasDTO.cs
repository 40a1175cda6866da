/*
 * Describes an installed package with its versions, user count and modules, plus the transactions
 * recorded against it. InstallMasDTO is the master record and ModuleDTO is one module with its own
 * user count. Each entry of TraList is an InstallTraDTO, which derives from InstallMasDTO and so
 * repeats the same package, version and module fields for that transaction. All properties pass
 * straight through to private fields with no validation, and both the DataContract and
 * XmlSerializer attributes give each member the same camelCase wire name.
 */
namespace Dorlevel.Infrastructure.Contracts.DTO
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("installMas", Namespace = "http://www.dorlevel.example/License/Server")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "installMas", Namespace = "http://www.dorlevel.example/License/Server")]
    public class InstallMasDTO 
    {

        /// <summary>
        /// The customer key is kept as a string, so codes with letters or leading zeros pass
        /// through unchanged.
        /// </summary>
        private string customerIdField;

        /// <summary>
        /// Each numeric id below travels with a matching name (PackageName, MainVersionName,
        /// SubVersionName). Each pair is set independently and never cross-checked here.
        /// </summary>
        private int packageIdField;

        private string packageNameField;

        /// <summary>
        /// As no Order is given, DataContractSerializer emits these members alphabetically by Name
        /// (customerId, mainVersion, mainVersionName, modules, ...), while XmlSerializer follows
        /// declaration order.
        /// </summary>
        private int mainVersionField;

        private string mainVersionNameField;

        private int subVersionField;

        private string subVersionNameField;

        /// <summary>
        /// Package-level user count. Each ModuleDTO carries its own UserCount, and no code here
        /// relates the two.
        /// </summary>
        private int userCountField;

        /// <summary>
        /// Because XmlElementAttribute sits on an array, XmlSerializer writes each module as its
        /// own repeated modules element with no wrapper, while DataContractSerializer writes a
        /// single modules element that contains the items. A null array produces no elements under
        /// XmlSerializer.
        /// </summary>
        private ModuleDTO[] modulesField;

        /// <summary>
        /// Since InstallTraDTO inherits this class, each transaction in this list has its own
        /// Modules and TraList, so the data can nest. Serializers walk it recursively, and a cycle
        /// back to an enclosing record cannot be serialized.
        /// </summary>
        private InstallTraDTO[] traListField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customerId")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "customerId")]
        public string CustomerId
        {
            get
            {
                return this.customerIdField;
            }
            set
            {
                this.customerIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("packageId")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "packageId")]
        public int PackageId
        {
            get
            {
                return this.packageIdField;
            }
            set
            {
                this.packageIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("packageName")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "packageName")]
        public string PackageName
        {
            get
            {
                return this.packageNameField;
            }
            set
            {
                this.packageNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mainVersion")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "mainVersion")]
        public int MainVersion
        {
            get
            {
                return this.mainVersionField;
            }
            set
            {
                this.mainVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mainVersionName")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "mainVersionName")]
        public string MainVersionName
        {
            get
            {
                return this.mainVersionNameField;
            }
            set
            {
                this.mainVersionNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subVersion")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "subVersion")]
        public int SubVersion
        {
            get
            {
                return this.subVersionField;
            }
            set
            {
                this.subVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subVersionName")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "subVersionName")]
        public string SubVersionName
        {
            get
            {
                return this.subVersionNameField;
            }
            set
            {
                this.subVersionNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userCount")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "userCount")]
        public int UserCount
        {
            get
            {
                return this.userCountField;
            }
            set
            {
                this.userCountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("modules")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "modules")]
        public ModuleDTO[] Modules
        {
            get
            {
                return this.modulesField;
            }
            set
            {
                this.modulesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("traList")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "traList")]
        public InstallTraDTO[] TraList
        {
            get
            {
                return this.traListField;
            }
            set
            {
                this.traListField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "installMas", Namespace = "http://www.dorlevel.example/License/Server")]
    [System.Xml.Serialization.XmlTypeAttribute("installMas", Namespace = "http://www.dorlevel.example/License/Server")]
    public sealed class ModuleDTO 
    {

        /// <summary>
        /// ModuleDTO is sealed and holds only this id, a name and a per-module user count.
        /// </summary>
        private int idField;

        private string nameField;

        /// <summary>
        /// User count for this module alone, separate from the UserCount of the enclosing record.
        /// </summary>
        private int userCountField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("id")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "id")]
        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("name")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userCount")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "userCount")]
        public int UserCount
        {
            get
            {
                return this.userCountField;
            }
            set
            {
                this.userCountField = value;
            }
        }
    }
}
