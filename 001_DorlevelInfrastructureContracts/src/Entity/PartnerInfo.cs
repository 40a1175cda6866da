/*
 * Carries a partner's code and password as the partner element of requests that include partner
 * credentials. Both are plain strings, which the class stores as given without checking either
 * one.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    using System.Runtime.Serialization;

    [DataContractAttribute(Name = "partner", Namespace = "http://www.dorlevel.example/License/Server")]
    public class PartnerInfo
    {
        private string code;

        private string password;

        [DataMemberAttribute(Name="code")]
        public string Code {
            get { return this.code; }
            set { this.code = value; }
        }

        [DataMemberAttribute(Name="password")]
        public string Password {
            get { return this.password; }
            set { this.password = value; }
        }
    }
}
