/*
 * The default value 0 is IISApp; the other member is WinServiceApp.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum SsoUpdaterAppType
    {
        IISApp = 0,
        WinServiceApp = 1
    }
}
