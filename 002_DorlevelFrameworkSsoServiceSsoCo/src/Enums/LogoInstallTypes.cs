/*
 * Sparse explicit codes; no member is 0, and Unknown is 999.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{    
    public enum LogoInstallTypes
    {
        MainPackage = 3,
        ChangeProduct = 4,
        Module = 6,
        Demo = 12,
        Unknown = 999
    }
}
