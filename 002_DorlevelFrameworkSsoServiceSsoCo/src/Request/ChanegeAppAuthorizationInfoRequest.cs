/*
 * Serializable request that names an application by id and carries KullanpDTO records plus
 * per-user settings: a group code, an email address, two boolean flags and a card id.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    /// <summary>
    /// With no explicit Name set, the data contract name comes from the class name, so renaming
    /// this class changes the wire contract.
    /// </summary>
    [DataContract]
    public class ChanegeAppAuthorizationInfoRequest
    {
        [DataMember]
        public int AppId { get; set; }
        [DataMember]
        public KullanpDTO[] KullanpDtos { get; set; }
        [DataMember]
        public string GroupCode { get; set; }

        [DataMember]
        public string EmailAdress { get; set; }

        [DataMember]
        public bool SirketAdmin { get; set; }

        [DataMember]
        public bool LimitedInternetUser { get; set; }

        [DataMember]
        public string CardId { get; set; }
    }
}
