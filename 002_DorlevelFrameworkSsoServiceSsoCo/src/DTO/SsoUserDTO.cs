/*
 * Describes a single sign-on user for data contract transfer: login name and password, domain
 * account name and SID, display name, e-mail and mobile phone, and account flags such as admin,
 * enabled and change-password. IsEnabled and IsEnabledText are separate stored properties, so
 * whoever fills the DTO must keep the text consistent with the flag.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{   
    /// <summary>
    /// SsoUseretemel bilgiler.
    /// </summary>
    [DataContract]
    public class SsoUserDTO
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string DomainUserName { get; set; }

        [DataMember]
        public string NameSurname { get; set; }

        [DataMember]
        public string UserSid { get; set; }

        [DataMember]
        public bool IsAdmin { get; set; }

        [DataMember]
        public bool LocalDataProcessed { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public int WFUserId { get; set; }

        [DataMember]
        public string IsEnabledText { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public bool ChangePass { get; set; }

        [DataMember]
        public int UserType { get; set; }

        [DataMember]
        public string MobilePhone { get; set; }        
    }
}
