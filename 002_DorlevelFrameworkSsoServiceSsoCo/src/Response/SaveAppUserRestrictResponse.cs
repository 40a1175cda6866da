/*
 * Response reporting through IsSaved whether the user restriction was saved.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class SaveAppUserRestrictResponse : BaseResponse
    {
        [DataMember]
        public bool IsSaved { get; set; }
    }
}
