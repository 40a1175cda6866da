/*
 * Names three row operations, with delete as the zero default.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{  
    public enum DbOperation
    {
        DbOpDelete = 0,
        DbOpInsert = 1,
        DbOpUpdate = 2
    }
}
