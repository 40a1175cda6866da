/*
 * Response with a nullable expiry date and a separate IsExpired flag, an independent property that
 * is not computed from the date.
 */
using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetContractExpireDateResponse : BaseResponse
    {
        [DataMember]
        public DateTime? ContractExpireDate { get; set; }
        [DataMember]
        public bool IsExpired { get; set; }
    }
}
