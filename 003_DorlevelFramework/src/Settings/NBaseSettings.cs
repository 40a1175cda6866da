/*
 * Abstract settings base that adds two Connection-type string settings, which the serializers
 * store under the keys "BaseUrl" and "AjmServiceAddr".
 */
namespace Dorlevel.Framework.Settings
{
    /// <summary>
    /// Dorlevel Application için gerekli Setting class.
    /// Default alanlardan oluşuyor.
    /// </summary>
    public abstract class NBaseSettings : NSettingsBase
    {
        /// <summary>
        /// The property is BaseURL but its stored key is "BaseUrl", taken from SerializeName.
        /// </summary>
        [NSetting(NSettingType.Connection, Category = "Uygulama",
            Description = "Uygulama için kök url adresi", SerializeName = "BaseUrl",
            DisplayName = "Kök Url Adresi")]
        public string BaseURL { get; set; }

        [NSetting(NSettingType.Connection, Category = "Uygulama",
            Description = "AJM Servis Adresi", SerializeName = "AjmServiceAddr",
            DisplayName = "AJM Servis Adresi")]
        public string AjmServiceAddr { get; set; }
    }
}
