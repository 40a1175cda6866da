/*
 * Pairs a user name with a description under the install contract. Its contract namespace is not
 * the one used by the server request types, so a peer must use that namespace for the members to
 * bind.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    using System.Runtime.Serialization;

    [DataContractAttribute(Name="install", Namespace="http://www.dorlevel.example/License")]
    public class InstallInfo {

        private string userName;

        private string desc;

        [DataMemberAttribute(Name="userName")]
        public string UserName {
            get { return this.userName; }
            set { this.userName = value; }
        }

        [DataMemberAttribute(Name="desc")]
        public string Desc {
            get { return this.desc; }
            set { this.desc = value; }
        }
    }
}
