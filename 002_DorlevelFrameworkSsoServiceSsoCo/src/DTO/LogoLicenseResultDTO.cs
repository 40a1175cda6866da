using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{    
    /// <summary>
    /// Result of a licence expiry check; ExpireResult tells which of the day counts and dates
    /// apply.
    /// </summary>
    [DataContract]
    public class LogoLicenseResultDTO
    {
        /// <summary>
        /// Uyarı Gün Sayısı
        /// </summary>
        [DataMember]
        public int WarnDays { get; set; }

        /// <summary>
        /// Kullanılabilir Gün Sayısı
        /// </summary>
        [DataMember]
        public int AllowedDays { get; set; } 

        /// <summary>
        /// Bitiş Tarihi
        /// </summary>
        [DataMember]
        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// Bitiş sonucu (dolmuş, uyarı, gelecek)
        /// </summary>
        [DataMember]
        public LogoLicenseExpireResult ExpireResult { get; set; }

        /// <summary>
        /// Uyarı metni
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Sözleşme Bitiş Tarihi
        /// </summary>
        [DataMember]
        public DateTime ContractExpireDate { get; set; }                
    }
}
