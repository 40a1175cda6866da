/*
 * Base of most requests, carrying the client time as text and the machine description.
 */
namespace Dorlevel.Infrastructure.Contracts.Request {
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;

    /// <summary>
    /// No name is given, so the contract uses defaults built from the CLR type, and these members
    /// are written before those of derived types.
    /// </summary>
    [DataContractAttribute()]
    public class SecureRequest
    {

        private string clientTime;

        private ServerInfo machine;

        [DataMemberAttribute(Name="clientTime")]
        public string ClientTime {
            get { return this.clientTime; }
            set { this.clientTime = value; }
        }

        [DataMemberAttribute(Name="machine")]
        public ServerInfo Machine
        {
            get { return this.machine; }
            set { this.machine = value; }
        }
    }
}
