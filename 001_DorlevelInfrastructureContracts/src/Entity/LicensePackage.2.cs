using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    [DataContract(Name = "licensePackage", Namespace = "http://www.vendor.example/License/Server")]
    public sealed class LicensePackage
    {
        [DataMember(Name = "licenses")]
        public List<string> Licenses
        {
            get;
            set;
        }

        [DataMember(Name = "packages")]
        public int[] Packages
        {
            get;
            set;
        }

        [DataMember(Name = "customerCode")]
        public string CustomerCode
        {
            get;
            set;
        }

        [DataMember(Name = "contractExpireDate")]
        public string ContractExpireDate
        {
            get;
            set;
        }
    }
}
