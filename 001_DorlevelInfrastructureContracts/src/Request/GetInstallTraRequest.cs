/*
 * Carries a customer code and an optional package id along with the inherited partner and machine
 * data. Both serializers are given getInstallTraResp as the root name, and a peer must use that
 * name for the request to bind.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer writes the inherited Partner, ClientTime and Machine under their property
    /// names, because they carry no Xml attributes.
    /// </summary>
    [XmlRootAttribute("getInstallTraResp", Namespace="http://www.dorlevel.example/License/Server")]
    [DataContractAttribute(Name = "getInstallTraResp", Namespace = "http://www.dorlevel.example/License/Server")]
    public class GetInstallTraRequest : AuthenticatedRequest
    {

        private string customerCode;

        private System.Nullable<int> packageId;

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
