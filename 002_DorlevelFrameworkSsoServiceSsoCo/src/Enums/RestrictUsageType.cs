/*
 * UserRestrictDTO compares its int UsageType against Group, value 1.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{    
    public enum RestrictUsageType
    {
        User = 0,
        Group = 1,
        AllUsers = 2
    }
}
