/*
 * Numbering starts at 1, so default(SalesType), which is 0, names no member.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum SalesType
    {
        ForSale = 1,
        ForRent = 2
    }
}
