/*
 * Values run from 1 to 6, so a default zero value matches no member.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    /// <summary>
    /// UygulamtipleriEnum
    /// </summary>
    public enum AppType
    {
        Web = 1,
        Windows = 2,
        Both = 3,
        Service = 4,
        Unkown = 5,
        LogoApp = 6
    }
}
