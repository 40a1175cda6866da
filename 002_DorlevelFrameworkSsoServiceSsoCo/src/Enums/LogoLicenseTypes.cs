/*
 * Codes 1 to 5 are sequential, Unknown is 999, and none is 0.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{    
    public enum LogoLicenseTypes
    {
        MainPackage = 1,
        ChangeProduct = 2,
        Module = 3,
        Demo = 4,
        ModuleDemo = 5,
        Unknown = 999
    }
}
