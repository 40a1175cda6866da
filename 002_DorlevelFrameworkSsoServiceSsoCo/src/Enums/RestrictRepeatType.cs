/*
 * Fixed is 0, so an unset repeat type reads as Fixed.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{    
    public enum RestrictRepeatType
    {
        Fixed = 0,
        Everyday = 1
    }
}
