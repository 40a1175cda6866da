/*
 * Requests licences for a customer code and carries a partner code and password alongside it, all
 * sent as plain string data members.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetCustomerLicensesRequest
    {
        [DataMember()]
        public string CustomerCode { get; set; }

        [DataMember()]
        public string PartnerCode { get; set; }

        [DataMember()]
        public string PartnerPassword { get; set; }

    }
}
