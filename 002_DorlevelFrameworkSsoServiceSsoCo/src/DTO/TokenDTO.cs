/*
 * Carries a token and the request context around it: token value and id, session name, user SID,
 * domain and user name, application id, the action name, and the calling URL, IP address and
 * computer name, all as plain data contract members.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    /// <summary>
    /// wcf tarafindan server cliente response dondururken token ile ilgli bilgilerin taşınma görevi olan dto.
    /// </summary>
    [DataContract]
    public class TokenDTO
    {
        [DataMember]
        public string WsAction { get; set; }

        [DataMember]
        public string TokenValue { get; set; }

        [DataMember]
        public string TokenId { get; set; }

        [DataMember]
        public string SessionName { get; set; }

        [DataMember]
        public string UserSid { get; set; }

        [DataMember]
        public int AppId { get; set; }

        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string RawUrl { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public string ComputerName { get; set; }
    }
}
