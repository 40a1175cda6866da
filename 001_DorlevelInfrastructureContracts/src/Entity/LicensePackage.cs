/*
 * Bundles license strings, package ids, a customer code and a contract expiry into a single reply.
 * The class is sealed and only stores values; it neither checks nor converts any of them.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContractAttribute(Name = "licensePackage", Namespace = "http://www.dorlevel.example/License/Server")]
    public sealed class LicensePackage
    {
        /// <summary>
        /// The setter stores whatever list it is given, null included.
        /// </summary>
        private List<String> licenses;
        private int[] packages;
        private string customerCode;
        /// <summary>
        /// Kept as text with no format fixed here, so any reader has to parse it.
        /// </summary>
        private string contractExpireDate;

        [DataMemberAttribute(Name = "licenses")]
        public List<String> Licenses
        {
            get { return licenses; }
            set { licenses = value; }
        }

        [DataMemberAttribute(Name = "packages")]
        public int[] Packages
        {
            get { return packages; }
            set { packages = value; }
        }

        [DataMemberAttribute(Name = "customerCode")]
        public string CustomerCode
        {
            get { return customerCode; }
            set { customerCode = value; }
        }

        [DataMemberAttribute(Name = "contractExpireDate")]
        public string ContractExpireDate
        {
            get { return contractExpireDate; }
            set { contractExpireDate = value; }
        }
    }
}
