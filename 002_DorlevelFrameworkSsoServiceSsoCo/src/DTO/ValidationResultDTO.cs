using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{    
    /// <summary>
    /// gonderilen bilgi ile sunna db deki versiyon eşiteliğini kontrolu yapan kontratlar tarafından kullanilir.
    /// SsoValidate
    /// </summary>
    [DataContract]
    public class ValidationResultDTO
    {
        /// <summary>
        /// Message is free text; ResultCode is what callers should test.
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public ResultCodes ResultCode { get; set; }
    }
}
