/*
 * NamedUser starts at 1, so ConcurrentUser is 2 and None 3.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{   
    public enum LicenceType
    {
        NamedUser = 1,
        ConcurrentUser,
        None
    }
}
