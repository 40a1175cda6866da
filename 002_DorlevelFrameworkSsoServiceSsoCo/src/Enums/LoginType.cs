/*
 * Domain is 0, so an unset value equals Domain.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{   
    public enum LoginType
    {
        Domain = 0,
        Normal = 1
    }
}
