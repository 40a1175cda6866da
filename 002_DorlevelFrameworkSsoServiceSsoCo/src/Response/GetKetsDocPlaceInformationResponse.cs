/*
 * Response giving a product user count, sent as a string rather than a number, and a
 * KetsDocPlaceProductCategory enum value.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetKetsDocPlaceInformationResponse : BaseResponse
    {
        [DataMember]
        public string ProductUserCount { get; set; }
        [DataMember]
        public KetsDocPlaceProductCategory ProductCategory { get; set; }
    }
}
