/*
 * Gives every outcome code an explicit number: 0 to 2 are general success, warning and error
 * levels, and 3 to 20 name specific user, login and application conditions. Explicit values keep
 * each code's integer fixed even if members are reordered.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.Enums
{
    public enum ResultCodes
    {
        Success = 0,
        Warning = 1,
        Error = 2,

        UserNotFound = 3,
        PasswordInvalid = 4,
        DisabledUser = 5,
        NotAuthorized = 6,
        RemoteSessionViolation = 7,
        LoggedInFromDifferentUid = 8,
        MaxUserCountExceeded = 9,
        RemoteAccessOnlyAllowedInWindows = 10,
        NetFramework20MustBeInstalledOnRemoteMachine = 11,
        BadRequest = 12,
        PasswordCannotBeEmpty = 13,
        AlreadyMappedSsoUser = 14,

        UsernameAlreadyExist = 15,
        UserNotFoundInDomain = 16,
        ChangePassword = 17,
        ActivationExpired = 18,
        AppNotFound = 19,
        AppRestricted = 20
    }
}
