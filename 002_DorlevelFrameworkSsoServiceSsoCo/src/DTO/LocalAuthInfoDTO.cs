/*
 * Carries an authorization entry keyed by company and code, with a string value and the SSO user
 * it belongs to. The two separate flags, IsAuthenticated and NewAuthenticatedValue, travel side by
 * side. Every member is a DataMember.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    public class LocalAuthInfoDTO
    {
        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public int SsoUserId { get; set; }

        [DataMember]
        public string NameSurname { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public bool IsAuthenticated { get; set; }

        [DataMember]
        public bool NewAuthenticatedValue { get; set; }
    }
}
