namespace Dorlevel.Framework.Settings
{
    /// <summary>
    /// Kind of a setting described by <see cref="NSettingAttribute"/>.
    /// </summary>
    public enum NSettingType
    {
        Default,
        Connection,
        Password
    }
}
