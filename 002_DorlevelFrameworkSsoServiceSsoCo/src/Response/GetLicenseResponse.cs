/*
 * Response adding one License string to the BaseResponse members.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLicenseResponse : BaseResponse
    {
        [DataMember]
        public string License { get; set; }
    }
}
