/*
 * Carries an optional log id, a customer code and an optional package id, on top of the partner
 * and machine data it inherits. The WCF serializer and XmlSerializer are both given the
 * getInstallLogReq name, so either one can write it.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContractAttribute(Name="getInstallLogReq", Namespace="http://www.dorlevel.example/License/Server")]
    [XmlRootAttribute("getInstallLogReq", Namespace="http://www.dorlevel.example/License/Server")]
    public class GetInstallLogRequest : AuthenticatedRequest
    {

        /// <summary>
        /// Nullable, so a request with no log id can be told apart from one with id 0.
        /// </summary>
        private System.Nullable<long> logId;

        private string customerCode;

        /// <summary>
        /// A null PackageId is still written under each name given for it.
        /// </summary>
        private System.Nullable<int> packageId;

        [XmlElementAttribute("logId")]
        [DataMemberAttribute(Name="logId")]
        public System.Nullable<long> LogId {
            get { return this.logId; }
            set { this.logId = value; }
        }

        [XmlElementAttribute("customerCode")]
        [DataMemberAttribute(Name="customerCode")]
        public string CustomerCode {
            get { return this.customerCode; }
            set { this.customerCode = value; }
        }

        [XmlElementAttribute("packageId")]
        [DataMemberAttribute(Name="packageId")]
        public System.Nullable<int> PackageId {
            get { return this.packageId; }
            set { this.packageId = value; }
        }
    }
}
