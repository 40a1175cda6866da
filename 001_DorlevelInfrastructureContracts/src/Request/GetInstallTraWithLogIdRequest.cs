/*
 * Carries one log id along with the inherited partner and machine data.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [XmlRootAttribute("getInstallTraWithLogIdReq", Namespace="http://www.dorlevel.example/License/Server")]
    [DataContractAttribute(Name = "getInstallTraWithLogIdReq", Namespace = "http://www.dorlevel.example/License/Server")]
    public class GetInstallTraWithLogIdRequest : AuthenticatedRequest
    {

        /// <summary>
        /// A plain long, so an unset id is still sent as 0, unlike the nullable LogId of
        /// GetInstallLogRequest.
        /// </summary>
        private long logId;

        [XmlElementAttribute("logId")]
        [DataMemberAttribute(Name="logId")]
        public long LogId {
            get { return this.logId; }
            set { this.logId = value; }
        }
    }
}
