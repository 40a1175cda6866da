/*
 * Groups several service address strings with a nested MailSettingsDTO into one data contract.
 * Every property is a DataMember, and MailSettings stays null unless it is set.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    public class GlobalSettingsDTO
    {
        [DataMember()]
        public string SsoServiceAddr { get; set; }

        [DataMember()]
        public string SsoLoginAddress { get; set; }

        [DataMember()]
        public string NtfServiceAddr { get; set; }

        [DataMember()]
        public string NtfCometServiceAddr { get; set; }

        [DataMember()]
        public string NDFManagementServiceURL { get; set; }
        
        [DataMember()]
        public string WFServiceAddr { get; set; }
        
        [DataMember()]
        public MailSettingsDTO MailSettings { get; set; }
    }
}
