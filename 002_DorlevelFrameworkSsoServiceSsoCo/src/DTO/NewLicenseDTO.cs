using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{    
    /// <summary>
    /// Online Lisans servisine gönderilecek bilgileri taşımak için DTO
    /// </summary>
    [DataContract]
    public class NewLicenseDTO
    {
        /// <summary>
        /// Bayi Kodu
        /// </summary>
        [DataMember]
        public string PartnerCode { get; set; }

        /// <summary>
        /// Bayi Sifre
        /// </summary>
        [DataMember]
        public string PartnerPassword { get; set; }

        /// <summary>
        /// Siparis Numarasi
        /// </summary>
        [DataMember]
        public string OrderId { get; set; }

        /// <summary>
        /// Talep Eden Kullanici (Bayi Adi)
        /// </summary>
        [DataMember]
        public string User { get; set; }

        /// <summary>
        /// Aciklama (Talep Eden Kullanici Telefonu)
        /// </summary>
        [DataMember]
        public string Description { get; set; }
    }
}
