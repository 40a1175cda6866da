/*
 * Shared base for the responses here, with a result code, message and confirm code; the explicit
 * Name values keep the wire names fixed if the properties are renamed.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class BaseResponse
    {
        [DataMember(Name = "ResultCode")]
        public ResultCodes ResultCode { get; set; }
        [DataMember(Name = "ResultMessage")]
        public string ResultMessage { get; set; }

        [DataMember(Name = "ConfirmCode")]
        public string ConfirmCode { get; set; }
    }
}
