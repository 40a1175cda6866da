/*
 * Expired is 0 and later members count up, so Ok is 4 and NotALogoProduct 5.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum LogoLicenseExpireResult
    {
        Expired = 0,
        ExpiredWithAllowed,
        GoingToExpire,
        LicenseNotFound,
        Ok,
        NotALogoProduct
    }
}
