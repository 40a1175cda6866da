/*
 * Returns the password validation results and a new password string on top of the inherited result
 * code and message.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class ChangePasswordResponse : BaseResponse
    {
        [DataMember]
        public ValidationResultDTO[] ValidationResults { get; set; }
        [DataMember]
        public string NewPassword { get; set; }
    }
}
