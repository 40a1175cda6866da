/*
 * Carries a customer code together with the client time and machine from SecureRequest, but no
 * partner credentials.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using System.Runtime.Serialization;

    [DataContractAttribute(Name = "getContractExpireDateReq", Namespace = "http://www.dorlevel.example/License/Server")]
    public class GetContractExpireDateRequest : SecureRequest
    {

        private string customerCode;

        /// <summary>
        /// No Name is set, so the member goes out as CustomerCode rather than the camelCase
        /// customerCode used elsewhere.
        /// </summary>
        [DataMemberAttribute()]
        public string CustomerCode {
            get { return this.customerCode; }
            set { this.customerCode = value; }
        }
    }
}
