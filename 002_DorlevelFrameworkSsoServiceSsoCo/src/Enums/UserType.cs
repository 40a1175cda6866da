/*
 * Values are implicit: Standard 0, Web 1, App 2, StandardWeb 3.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum UserType
    {
        Standard,
        Web,
        App,
        StandardWeb
    }
}
