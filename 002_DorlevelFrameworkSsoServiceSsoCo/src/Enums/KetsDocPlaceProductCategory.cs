/*
 * Three product tiers, Starter being zero and thus the default.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum KetsDocPlaceProductCategory
    {
        Starter = 0,
        Basic = 1,
        Pro = 2
    }
}
