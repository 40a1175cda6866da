/*
 * Adds a partner's code and password to the client time and machine from SecureRequest, and is the
 * base of the install and license requests.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;

    [DataContractAttribute()]
    public class AuthenticatedRequest : SecureRequest
    {

        private PartnerInfo partner;

        [DataMemberAttribute(Name="partner")]
        public PartnerInfo Partner {
            get { return this.partner; }
            set { this.partner = value; }
        }
    }
}
