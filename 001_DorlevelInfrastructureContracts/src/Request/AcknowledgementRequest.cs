/*
 * Sends a partner's credentials, a customer code and a list of package ids under the
 * acknowledgementRequest contract.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;

    [DataContractAttribute(Name = "acknowledgementRequest", Namespace = "http://www.dorlevel.example/License/Server")]
    public class AcknowledgementRequest
    {
        /// <summary>
        /// This class does not derive from SecureRequest, so it carries its own Partner and sends
        /// no client time or machine data.
        /// </summary>
        private PartnerInfo partner;

        private string customerCode;

        /// <summary>
        /// Ids are plain ints, and a null or empty array is stored as given.
        /// </summary>
        private int[] packages;

        [DataMemberAttribute(Name = "partner")]
        public PartnerInfo Partner {
            get { return this.partner; }
            set { this.partner = value; }
        }

        [DataMemberAttribute(Name = "customerCode")]
        public string CustomerCode {
            get { return this.customerCode; }
            set { this.customerCode = value; }
        }

        [DataMemberAttribute(Name = "packages")]
        public int[] Packages {
            get { return this.packages; }
            set { this.packages = value; }
        }
    }
}
