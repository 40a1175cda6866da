namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    /// <summary>
    /// log kategorisi (db den cekiliyor).
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// Values are matched against database categories, so they must not be renumbered.
        /// </summary>
        CreateAndMapUser = 1,
        MapUser = 2,
        ChangePassword = 3,
        AddNewUser = 4,
        DeleteSsoUser = 5,
        ConsoleUserLogin = 6,
        ConsoleUserClose = 7
    }
}
