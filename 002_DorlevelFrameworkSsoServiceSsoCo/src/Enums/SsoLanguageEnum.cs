/*
 * Stored as a byte; the default value 0 is English.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum SsoLanguageEnum : byte
    {
        English = 0,
        Turkish = 1
    }
}
