/*
 * Response reporting through IsSaved whether the license agreement was saved.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class SaveAppLicAgreementResponse : BaseResponse
    {
        [DataMember]
        public bool IsSaved { get; set; }
    }
}
