/*
 * Carries an application's license agreement as raw bytes together with a product key list string,
 * keyed by a record id and an app id.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{   
    /// <summary>
    /// SSO Lisans Anlaşması DTO
    /// </summary>
    [DataContract]
    public class SsoAppLicAgreementDTO
    {
        [DataMember]
        public int Id { get; set; }
        
        [DataMember]
        public int AppId { get; set; }

        [DataMember]
        public byte[] LicAgreement { get; set; }

        [DataMember]
        public string ProductKeyList { get; set; }
    }
}
