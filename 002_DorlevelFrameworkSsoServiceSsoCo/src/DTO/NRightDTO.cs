using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    /// <summary>
    /// SSO Dorlevel yetki ayarları DTO
    /// </summary>
    [DataContract]
    public class NRightDTO
    {
        /// <summary>   
        /// program sorgu yetki
        /// </summary>   
        [DataMember]
        public bool Sorgu { get; set; }

        /// <summary>  
        /// Program kayit eklama yetkisi
        /// </summary>   
        [DataMember]
        public bool Kayit { get; set; }

        /// <summary>
        /// Program Düzeltme Yetkisi
        /// </summary>
        [DataMember]
        public bool Düzeltme { get; set; }

        /// <summary>
        /// Kütük Silme Yetki
        /// </summary>
        [DataMember]
        public bool Silme { get; set; }

        /// <summary>
        /// Muhasebe Hesabi Borc bakiyesi 'VAR' ise direk 'YOK' oldugu durumda belirlsenen yazisi kaydedilir
        /// </summary>
        [DataMember]
        public string MuhDirect { get; set; }

        /// <summary>
        /// Muhasebe Hesabi Alacak bakiyesi 'VAR' ise ters 'YOK' oldugu durumda belirlsenen yazisi kaydedilir
        /// </summary>
        [DataMember]
        public string MuhReverse { get; set; }

        /// <summary>
        /// Tarih Sınırı İçin Açık Baslangıc Tarihi
        /// </summary>
        [DataMember]
        public DateTime AcikTarihBaslangic { get; set; }

        /// <summary>
        /// Tarih Sınırı İçin Açık Bitis Tarihi
        /// </summary>
        [DataMember]
        public DateTime AcikTarihBitis { get; set; }

        /// <summary>
        /// Tarih Geçmiş Sinir gün sayısı
        /// </summary>
        [DataMember]
        public int TarihKilitGunGecmis { get; set; }

        /// <summary>   
        /// Gelecek Sinir gün sayısı
        /// </summary>
        [DataMember]
        public int TarihKilitGunGelecek { get; set; }

        /// <summary>
        /// Fiş Basım Yetkisi
        /// </summary>
        [DataMember]
        public string FisBasim { get; set; }
    }
}
