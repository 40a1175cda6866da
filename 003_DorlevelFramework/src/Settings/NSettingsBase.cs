namespace Dorlevel.Framework.Settings
{
    /// <summary>
    /// Tüm setting classları bu class üzerinden türemektetir. Yani settings olarak kullanacağınız
    /// class bu class'tan türediğinizde kullanabilirsiniz.
    /// </summary>
    public abstract class NSettingsBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        protected NSettingsBase()
        {
        }
    }
}
