/*
 * Identifies an existing licence by a long InstallMasId and a customer code, with a partner code
 * and password alongside. All four are data members.
 */
using System.Runtime.Serialization;
using System.ServiceModel;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetExistingLicenceRequest
    {
        [DataMember()]
        public long InstallMasId { get; set; }

        [DataMember()]
        public string PartnerCode { get; set; }

        [DataMember()]
        public string PartnerPassword { get; set; }

        [DataMember()]
        public string CustomerCode { get; set; }
    }

}
