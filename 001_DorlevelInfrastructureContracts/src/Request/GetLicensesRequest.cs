/*
 * Carries a customer code and an optional package id with the partner and machine data, under the
 * root name getInstallTraReq for both serializers.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [XmlRootAttribute("getInstallTraReq", Namespace="http://www.dorlevel.example/License/Server")]
    [DataContractAttribute(Name = "getInstallTraReq", Namespace = "http://www.dorlevel.example/License/Server")]
    public class GetLicensesRequest : AuthenticatedRequest
    {

        private string customerCode;

        /// <summary>
        /// Null leaves the package id unset. GetInstallTraRequest holds the same two fields under a
        /// different root name.
        /// </summary>
        private System.Nullable<int> packageId;

        [XmlElementAttribute("customerCode")]
        [DataMemberAttribute(Name="customerCode")]
        public string CustomerCode
        {
            get { return customerCode; }
            set { this.customerCode = value; }
        }

        [XmlElementAttribute("packageId")]
        [DataMemberAttribute(Name="packageId")]
        public System.Nullable<int> PackageId {
            get { return packageId; }
            set { packageId = value; }
        }
    }
}
