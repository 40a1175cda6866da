/*
 * Holds a user id, a username, a current password and a new password, with no data contract
 * attributes on the type.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    public class CheckPasswordDTO
    {
        public int UserId { get; set; }
        public string Password { get; set; }
        public string Username { get; set; }
        public string NewPassword { get; set; }
    }

}
