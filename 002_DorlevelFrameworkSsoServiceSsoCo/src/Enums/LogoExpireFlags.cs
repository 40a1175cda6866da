namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{    
    /// <summary>
    /// Values are fixed identifiers and must not be changed; they are not in order.
    /// </summary>
    public enum LogoExpireFlags
    {
        /// <summary>
        /// Uyarı Gün Sayısı
        /// </summary>
        WarnDays = 4496,

        /// <summary>
        /// Kullanılabilir Gün Sayısı
        /// </summary>
        AllowedDays = 4497,
        
        /// <summary>
        /// LEM Pasif olma tarihi
        /// </summary>
        ActiveLemEndDate = 4494,
        
        /// <summary>
        /// Bitiş Tarihi
        /// </summary>
        ExpireDate = 4499
    }
}
