/*
 * Default is 0, so an unset category reads as Default.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum ProductCategory
    {
        Default = 0,
        Dorlevel3 = 1,
        Wings = 2
    }
}
